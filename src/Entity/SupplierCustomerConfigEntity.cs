using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    /// <summary>
    /// 渠道用工企业配置
    /// </summary>
    public class SupplierCustomerConfigEntity : FullEntity, IProviders
    {
        /// <summary>
        /// New rows default to this fixed provider id unless it is assigned.
        /// </summary>
        public Guid ProvidersId { get; set; } = Guid.Parse("87E58C9E-5A33-4624-A697-CBF18CB75A71");

        /// <summary>
        /// 工厂Id
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [NotMapped]
        public string CustomerName { get; set; }

        /// <summary>
        /// 供应商Id
        /// </summary>
        public Guid SupplierId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [NotMapped]
        public string SupplierName { get; set; }


        /// <summary>
        /// 配置类型
        /// </summary>
        public ConfigTypeEnum ConfigType { get; set; }


        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }
    }
}
