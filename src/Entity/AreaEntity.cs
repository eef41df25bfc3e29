/*
 * Area record whose owned AreaInfo keeps its member user ids as a JSON string column. UserIdList
 * converts between that string and a Guid array. UsersList builds one PlatUsersDto per id on first
 * read and caches it, with User left unset for other code to fill. UsersName then joins the
 * Surname of the entries whose User has been filled.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RALNOZA.Base.Client;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace RALNOZA.Store.Model.Entity
{
    /// <summary>
    /// 片区与项目
    /// </summary>
    [Table("Area")]
    public class AreaEntity : AlProvidersEntity
    {
        /// <summary>
        /// 配置信息
        /// </summary>
        public AreaInfo AreaInfo { get; set; }
    }

    /// <summary>
    /// 片区信息
    /// </summary>
    [Owned]
    public class AreaInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(64)]
        public string Name { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        [MaxLength(64)]
        public string Code { get; set; }
        /// <summary>
        /// 用户Id列表
        /// </summary>
        [MaxLength(2000), JsonIgnore]
        public string UserIds { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        [NotMapped]
        public Guid[] UserIdList
        {
            // Parses the stored JSON on every read, so each call returns a new array; a null
            // column gives null.
            get { return UserIds?.ToObject<Guid[]>(); }
            set
            {
                if (value == null)
                {
                    // A null list is stored as an empty string, not as null.
                    UserIds = string.Empty;
                    return;
                }
                UserIds = value.ToJson(false);
            }
        }

        /// <summary>
        /// 用户姓名
        /// </summary>
        [NotMapped]
        public string UsersName
        {
            get
            {
                // No users gives an empty string rather than null.
                if (UsersList.ArrayIsEmpty()) return string.Empty;

                // Entries without a loaded User are skipped, so with ids [a, b] and only a's User
                // set, the result is a's surname alone.
                var data = UsersList?.Where(s => s.User != null).Select(s => s.User.Surname).ToArray();
                if (data.ArrayIsEmpty()) return string.Empty;
                return string.Join(",", data);
            }
        }

        /// <summary>
        /// 用户
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        private PlatUsersDto[] _UsersList { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public PlatUsersDto[] UsersList
        {
            get
            {
                if (this._UsersList == null)
                {
                    // Built once from UserIdList and cached, so later changes to UserIds are not
                    // seen until the cache is reset through the setter.
                    this._UsersList = this.UserIdList?.Select(r => new PlatUsersDto { UserId = r }).ToArray();
                }

                // Never null: with no ids the cache stays null, so each read returns a fresh empty
                // array and retries the build.
                return this._UsersList ?? new PlatUsersDto[] { };
            }
            // Assigning null clears the cache, so the next read rebuilds the list from the ids.
            set { this._UsersList = value; }
        }
    }

    /// <summary>
    /// 平台用户
    /// </summary>
    public class PlatUsersDto : IUsers
    {
        /// <inheritdoc />
        public Guid? UserId { get; set; }
        /// <inheritdoc />
        public UsersDto User { get; set; }
    }
}
