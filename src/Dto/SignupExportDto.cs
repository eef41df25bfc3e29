/*
 * Flat export row for signups in which every property is a string, including times, dates and
 * status values. Callers must format and convert those values before filling the row. Each
 * DisplayName attribute holds the Chinese column label for its property.
 */
using System.ComponentModel;

namespace RALNOZA.Store.Model.Dto
{
    public class SignupExportDto
    {
        [DisplayName("报名企业")]
        public string CustomerName { get; set; }

        [DisplayName("合同模式")]
        public string ContractType { get; set; }

        [DisplayName("岗位")]
        public string JobName { get; set; }

        [DisplayName("报名部门")]
        public string SignupStoreName { get; set; }

        [DisplayName("报名招聘员")]
        public string SignupRecruiterName { get; set; }

        /// <summary>
        /// ReceiveStoreName is a single string here, unlike the string array on IdcardSearchDto, so
        /// several stores must be combined into one text value before export.
        /// </summary>
        [DisplayName("接待门店")]
        public string ReceiveStoreName { get; set; }

        [DisplayName("求职者姓名")]
        public string Name { get; set; }

        [DisplayName("身份证号码")]
        public string IdCardNo { get; set; }

        [DisplayName("性别")]
        public string Sex { get; set; }

        [DisplayName("民族")]
        public string Nation { get; set; }

        [DisplayName("电话号码")]
        public string Phone { get; set; }

        /// <summary>
        /// Times are held as text, so the export shows whatever format the caller chose.
        /// </summary>
        [DisplayName("报名时间")]
        public string SignupTime { get; set; }

        [DisplayName("面试日期")]
        public string InterviewDate { get; set; }

        [DisplayName("输送方式")]
        public string DeliveryType { get; set; }

        [DisplayName("求职状态")]
        public string Status { get; set; }

        [DisplayName("数据状态")]
        public string DataStatus { get; set; }

        [DisplayName("更新时间")]
        public string UpdateTime { get; set; }
    }
}
