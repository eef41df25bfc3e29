/*
 * Owned department data: a Path of at most 512 characters (its length exposed as PathLength), a
 * name, a type, flags and one optional store user id. Assigned store users travel in the unmapped
 * StoreUserIds array. StoreUserList turns those ids into StorePartUserDto entries, whose
 * StoreUserEntity other code fills in. StoreUserName then reads the names from the filled entries.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace RALNOZA.Store.Model
{
    /// <summary>
    /// 部门
    /// </summary>
    [Owned]
    public class StorePartInfo : IStoreUserEntity
    {
        /// <summary>
        /// 路径
        /// </summary>
        [MaxLength(512)]
        public string Path { get; set; }

        /// <summary>
        /// 路径长度
        /// </summary>
        [NotMapped]
        public int PathLength { get { return Path?.Length ?? 0; } }
        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(64)]
        public string Name { get; set; }
        /// <inheritdoc />

        public Guid? StoreUserId { get; set; }

        /// <summary>
        /// 员工数量
        /// </summary>

        public int? Employees { get; set; }


        /// <summary>
        /// 部门类型
        /// </summary>
        public StorePartInfoType? StorePartInfoType { get; set; }

        /// <summary>
        /// 是否重点
        /// </summary>
        public bool IsMain { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(256)]
        public string Remark { get; set; }
        /// <inheritdoc />
        [NotMapped]
        public StoreUserEntity StoreUserEntity { get; set; }
        /// <summary>
        /// 父Path
        /// </summary>
        [NotMapped]
        public string ParentPath { get; set; }

        /// <summary>
        /// 父级名称
        /// </summary>
        [NotMapped]
        public string ParentName { get; set; }

        /// <inheritdoc />
        [NotMapped]
        public Guid[] StoreUserIds { get; set; }

        /// <inheritdoc />
        [NotMapped]
        public string[] StoreUserName
        {
            get
            {
                // Returns null rather than an empty array when no users are listed.
                if (StoreUserList.ArrayIsEmpty()) return null;
                // Entries with no loaded StoreUserEntity are skipped, but a loaded entity without
                // StoreUserInfo still adds a null. So three ids, two loaded and one of those
                // lacking info, give [name, null].
                return StoreUserList?.Where(s => s.StoreUserEntity != null).Select(s => s.StoreUserEntity?.StoreUserInfo?.Name).ToArray();
            }
        }

        [NotMapped]
        [JsonIgnore]
        private StorePartUserDto[] _StoreUserList { get; set; }
        /// <inheritdoc />
        [NotMapped]
        [JsonIgnore]
        public StorePartUserDto[] StoreUserList
        {
            get
            {
                if (_StoreUserList == null)
                {
                    // Built once from StoreUserIds and cached; changing StoreUserIds later has no
                    // effect until the cache is reset through the setter.
                    _StoreUserList = StoreUserIds?.Select(r => new StorePartUserDto { StoreUserId = r }).ToArray();
                }

                // Never null: with no ids the cache stays null, so each read returns a fresh empty
                // array and retries the build.
                return _StoreUserList ?? new StorePartUserDto[] { };
            }
            // Assigning null clears the cache, so the next read rebuilds it from StoreUserIds.
            set { _StoreUserList = value; }
        }
    }


    /// <summary>
    /// 配置信息
    /// </summary>
    public class StorePartDto
    {
        /// <summary>
        /// 路径
        /// </summary>

        public string Path { get; set; }
        /// <summary>
        /// 名称
        /// </summary>

        public string Name { get; set; }

        /// <inheritdoc />

        public Guid[] StoreUserIds { get; set; }
        /// <summary>
        /// 备注
        /// </summary>

        public string Remark { get; set; }

        /// <summary>
        /// 是否重点
        /// </summary>
        public bool IsMain { get; set; }
    }
    /// <summary>
    /// 部门用户
    /// </summary>
    public class StorePartUserDto : IStoreUserEntity
    {
        /// <inheritdoc />
        public Guid? StoreUserId { get; set; }
        /// <inheritdoc />
        public StoreUserEntity StoreUserEntity { get; set; }
    }
}
