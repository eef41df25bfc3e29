/*
 * Links groups to stores: each row pairs one UserGroupId with one StoreId, so a group in three
 * stores needs three rows.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    [Table("UserGroupStore")]
    public class UserGroupStoreEntity : FullEntity, IProviders
    {
       
        /// <summary>
        /// 分组Id
        /// </summary>
        public Guid UserGroupId { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        public Guid StoreId { get; set; }

        public Guid ProvidersId { get; set; }
    }
}
