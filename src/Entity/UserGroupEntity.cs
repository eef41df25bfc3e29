/*
 * Stores a group with a name, one user id and a remark in owned UserGroupInfo. The group's store
 * ids and the Stores id and name pairs are not stored on this entity, so they have to be filled or
 * saved separately.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    [Table("UserGroup")]
    public class UserGroupEntity: FullEntity, IProviders
    {
        /// <summary>
        /// 分组信息
        /// </summary>
        public UserGroupInfo UserGroupInfo { get; set; }

        [NotMapped]
        public SelectParam[] Stores { get; set; }

        public Guid ProvidersId { get; set; }
    }

    /// <summary>
    /// UserId here is a non-nullable Guid, unlike every other UserId in these files, and StoreIds
    /// is not stored.
    /// </summary>
    [Owned]
    public class UserGroupInfo
    {
        /// <summary>
        /// 分组名称
        /// </summary>
        [MaxLength(256)]
        public string AreaName { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        [System.ComponentModel.DisplayName("用户Id")]
        public Guid UserId { get; set; }

        /// <summary>
        /// 门店Ids
        /// </summary>
        [NotMapped]
        public Guid[] StoreIds { get; set; }

        [MaxLength(256)]
        public string Remark { get; set; }
    }

    public class SelectParam
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
