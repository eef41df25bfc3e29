using Microsoft.EntityFrameworkCore;
using RALNOZA.Store.Model;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model
{
    /// <summary>
    /// 联系人
    /// </summary>
    [Owned]
    public class ContactsInfo : IStoreUser
    {
        /// <summary>
        /// 联系人姓名
        /// </summary>
        [MaxLength(50), System.ComponentModel.DisplayName("联系人姓名")]
        public string ContactsName { get; set; }
        /// <summary>
        /// 联系人手机
        /// </summary>
        [MaxLength(11), System.ComponentModel.DisplayName("联系人手机")]
        public string ContactsMobile { get; set; }
        /// <summary>
        /// 门店经纪人信息ID
        /// </summary>
        public Guid StoreUserId { get; set; }

        /// <summary>
        /// 门店经纪人名称
        /// </summary>
        [NotMapped]
        public string StoreUserName { get; set; }
        /// <summary>
        /// 门店经纪人信息
        /// </summary>
        [NotMapped]
        public StoreUserInfo? StoreUserInfo { get; set; }
    }
}
