/*
 * Query-parameter holders. GetSignUpInfoParam carries id arrays, ID-card numbers and an optional
 * date range for sign-up lookups. GetCommonPara carries customer ids, one ID-card number, a date
 * range and an event type.
 */
using RALNOZA.Utils;
using System;

namespace RALNOZA.Store.Model
{
    public class GetSignUpInfoParam
    {
        public Guid[] Ids { get; set; }
        public string[] IdCardNos { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// 是否按照时间查询
        /// </summary>
        public bool IsUseless { get; set; } = false;
    }

    public class GetCommonPara
    {
        public Guid[] CustomerId { get; set; }
        public string? IdCardNo { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? EndDate { get; set; }
        public EventType EventType { get; set; }
    }
}
