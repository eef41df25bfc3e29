/*
 * Holds a key and an owned area reference whose AreaInfo reuses StoreAreaInfo, which brings along
 * its derived PathLength and its unstored ParentName.
 */
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    public class TestEntity
    {
        [Key]
        public Guid Id { get; set; }

        public StoreAreaRef Area { get; set; }
    }

    [Owned]
    public class StoreAreaRef : IArea
    {
        public Guid? AreaId { get; set; }

        public StoreAreaInfo AreaInfo { get; set; }
    }
}
