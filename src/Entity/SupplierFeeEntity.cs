/*
 * Stores one fee row for a person under a supplier and a customer. Names, id card number, dates,
 * hours, days, amounts and region are all kept as length-capped strings. SupplierName and
 * CustomerName are not stored and have to be filled from SupplierId and CustomerId. Each column
 * carries a DisplayName label that code reading the attributes can show.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    [Table("SupplierFee")]
    public class SupplierFeeEntity : AlProvidersEntity
    {
        /// <summary>
        /// 供应商Id
        /// </summary>
        public Guid SupplierId { get; set; }

        /// <summary>
        /// The only stored text column in this class with no MaxLength cap.
        /// </summary>
        [DisplayName("收款用户")]
        public string ReceiveUser { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DisplayName("渠道")]
        [NotMapped]
        public string SupplierName { get; set; }

        [DisplayName("姓名")]
        [MaxLength(32)]
        public string Name { get; set; }

        [DisplayName("身份证号")]
        [MaxLength(18)]
        public string IdCardNo { get; set; }

        /// <summary>
        /// Dates are kept as text of up to 32 characters, so their format is not checked here.
        /// </summary>
        [DisplayName("入职时间")]
        [MaxLength(32)]
        public string EntryTime { get; set; }

        [DisplayName("离职时间")]
        [MaxLength(32)]
        public string LeaveTime { get; set; }

        /// <summary>
        /// 工厂Id
        /// </summary>
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DisplayName("用工企业")]
        [NotMapped]
        public string CustomerName { get; set; }

        [DisplayName("返费标准")]
        [MaxLength(256)]
        public string ReturnFeeStandard { get; set; }

        [DisplayName("月份")]
        [MaxLength(64)]
        public string Month { get; set; }

        [DisplayName("总工时")]
        [MaxLength(128)]
        public string TotalWorks { get; set; }

        [DisplayName("白班工时")]
        [MaxLength(128)]
        public string DayWorks { get; set; }

        [DisplayName("夜晚工时")]
        [MaxLength(128)]
        public string NightWorks { get; set; }

        [DisplayName("出勤天数")]
        [MaxLength(128)]
        public string WorkDays { get; set; }

        /// <summary>
        /// Amounts and work figures are also text, so they must be parsed before any arithmetic.
        /// </summary>
        [DisplayName("结算金额")]
        [MaxLength(128)]
        public string SettlementAmount { get; set; }

        [DisplayName("开票主体")]
        [MaxLength(128)]
        public string TicketMain { get; set; }

        [DisplayName("所属区域")]
        [MaxLength(64)]
        public string Region { get; set; }

        [DisplayName("备注")]
        [MaxLength(500)]
        public string Remark { get; set; }


        /// <summary>
        /// Optional, with no label and no length limit.
        /// </summary>
        public Guid? SalarySlipId { get; set; }
    }
}
