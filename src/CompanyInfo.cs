using Microsoft.EntityFrameworkCore;
using RALNOZA.Store.Model;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Store.Model
{
    /// <summary>
    /// 企业信息
    /// </summary>
    [Owned]
    public class CompanyInfo
    {
        /// <summary>
        /// 企业全称
        /// </summary>
        [MaxLength(256), System.ComponentModel.DisplayName("企业全称")]
        public string FullName { get; set; }

        /// <summary>
        /// 统一社会信用代码
        /// </summary>
        [MaxLength(256), System.ComponentModel.DisplayName("统一社会信用代码")]
        public string CreditCode { get; set; }

        /// <summary>
        /// 营业期限
        /// </summary>
        [MaxLength(100), System.ComponentModel.DisplayName("营业期限")]
        public string OperatingPeriod { get; set; }

        /// <summary>
        /// 所属行业
        /// </summary>
        [MaxLength(100), System.ComponentModel.DisplayName("所属行业")]
        public string Industry { get; set; }

        /// <summary>
        /// 经营范围
        /// </summary>
        [MaxLength(512), System.ComponentModel.DisplayName("经营范围")]
        public string Range { get; set; }
    }
}
