using Microsoft.EntityFrameworkCore;
using RALNOZA.Store.Model;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Store.Model
{
    /// <summary>
    /// 财务结算
    /// </summary>
    [Owned]
    public class FinanceInfo
    {
        /// <summary>
        /// 开户银行
        /// </summary>
        [MaxLength(256), System.ComponentModel.DisplayName("开户银行")]
        public string BankAccount { get; set; }

        /// <summary>
        /// 开户账号
        /// </summary>
        [MaxLength(50), System.ComponentModel.DisplayName("开户账号")]
        public string BankCard { get; set; }

        /// <summary>
        /// 财务联系人
        /// </summary>
        [MaxLength(50), System.ComponentModel.DisplayName("财务联系人")]
        public string FinanceContact { get; set; }
        /// <summary>
        /// 财务联系人手机
        /// </summary>
        [MaxLength(11), System.ComponentModel.DisplayName("财务联系人手机")]
        public string FinanceContactMobile { get; set; }
    }
}
