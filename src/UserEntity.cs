using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNOZA.Store.Model;

namespace RALNOZA.Store.Model
{
    /// <summary>
    /// 用户
    /// </summary>
    [Table("User")]
    public class UserEntity : BaseEntity, IRegistryUser
    {
        /// <summary>
        /// 密码
        /// </summary>
        [JsonIgnore, MaxLength(256)]
        public string Password { get; set; }
        /// <summary>
        /// 加密盐
        /// </summary>

        [JsonIgnore]
        public string Salt { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [MaxLength(64)]
        public string Name { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        [MaxLength(11)]
        public string Mobile { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        [MaxLength(512)]
        public string Avatar { get; set; }

        /// <inheritdoc />

        public UserType Type { get; set; }
        /// <inheritdoc />
        [NotMapped]
        public Guid? UserId { get; set; }
        /// <summary>
        /// 账号状态
        /// </summary>

        public bool LockoutEnabled { get; set; }
    }
}
