using System;
using System.ComponentModel.DataAnnotations.Schema;
using RALNOZA.Store.Model;

namespace RALNOZA.Store.Model
{
    /// <summary>
    /// 部门
    /// </summary>
    [Table("StorePart")]
    public class StorePartEntity : AlProvidersEntity, RALNOZA.Utils.IStore
    {
        /// <summary>
        /// 部门
        /// </summary>
        public StorePartInfo PartInfo { get; set; }
        /// <inheritdoc />

        public Guid StoreId { get; set; }
        /// <summary>
        /// 下级
        /// </summary>
        public StorePartEntity[] Children { get; set; }
    }
}
