/*
 * Config records: PublicConfig pairs an id with a content string, MaterialConfig pairs an id with
 * a status and a count, and PublicConfigId holds fixed Guids that identify particular config rows.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNOZA.Store.Model;

namespace RALNOZA.Store.Model
{
    public class PublicConfig
    {
        public Guid Id { get; set; }
        public string Content { get; set; }
    }

    public class MaterialConfig
    {
        public Guid Id { get; set; }
        public MaterialConfigStatus Status { get; set; }
        public Int32 Count { get; set; }
    }

    public static class PublicConfigId
    {
        /// <summary>
        /// Expression-bodied, so each read parses the literal and builds a new Guid, though the
        /// value is always the same.
        /// </summary>
        public static Guid LeveConfig => new Guid("2536fa03-11fb-47b7-9fa4-e7793c9afce7");

        /// <summary>
        /// 材料Id为库存关联
        /// </summary>
        public static Guid MaterialId => new Guid("21d313c6-d577-e6ac-169b-fd90f5d5222f");
    }
}
