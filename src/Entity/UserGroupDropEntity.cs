/*
 * Stores one optional user id; the attached UsersDto is not stored and must be filled after
 * loading.
 */
using Newtonsoft.Json;
using RALNOZA.Base.Client;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    [Table("UserGroupDrop")]
    public class UserGroupDropEntity : AlProvidersEntity, IUsers
    {
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid? UserId { get; set; }
        [NotMapped]
        public UsersDto User { get; set; }

    }
}
