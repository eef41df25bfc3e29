/*
 * Registration input implementing IRegistryUser. Mobile is the only [Required] field, so
 * validation rejects a missing mobile while password, name, WxOpenId, avatar and user id may be
 * absent.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RALNOZA.Utils;

namespace RALNOZA.Store.Model.Dto
{
    public class UserRegisterDto : IRegistryUser
    {
        [DisplayName("密码")]
        public string Password { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        [DisplayName("姓名")]
        public string Name { get; set; }

        [Required]
        public string Mobile { get; set; }

        public string WxOpenId { get; set; }
        public string Avatar { get; set; }
        public Guid? UserId { get; set; }
    }
}
