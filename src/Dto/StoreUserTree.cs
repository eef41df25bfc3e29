using System;
using RALNOZA.Base.Client;

namespace RALNOZA.Store.Model.Dto
{
    /// <summary>
    /// 门店信息
    /// </summary>
    public class StoreUserTree: IUsers
    {
        /// <summary>
        /// User whose stores are listed; IsFiltration tells whether the list was filtered.
        /// </summary>
        public Guid? UserId { get; set; }
        
        /// <summary>
        /// 用户信息
        /// </summary>
        public UsersDto User { get; set; }

        /// <summary>
        /// 是否过滤门店
        /// </summary>
        public bool IsFiltration { get; set; }

        /// <summary>
        /// 门店列表
        /// </summary>
        public StoreInfo[] StoreList { get; set; }

    }
}
