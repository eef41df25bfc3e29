/*
 * Join row linking a material to a receive record, with a count and a unit price.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    [Table("MaterialJoinReceive")]
    public class MaterialJoinReceiveEntity : AlProvidersEntity
    {
        public Guid MaterialId { get; set; }
        public Guid ReceiveId { get; set; }
        public int Count { get; set; }

        /// <summary>
        /// decimal(13,3) allows 10 digits before the point and 3 after, e.g. 1234567890.125.
        /// </summary>
        [Column(TypeName = "decimal(13,3)")]
        public decimal UnitPrice { get; set; }
    }
}
