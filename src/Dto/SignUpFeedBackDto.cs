/*
 * Shapes an identity-card feedback record for Newtonsoft.Json output. Name, sex and nation name
 * are read from the attached Card rather than stored. The per-signup fields are emitted only
 * through the Signups array, because their flat copies on the main class are excluded from JSON.
 * IdcardSearchDto carries those same fields as serialized properties.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;

namespace RALNOZA.Store.Model.Dto
{
    public class SignUpFeedBackDto : IIdCard
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name => Card?.Name;

        /// <summary>
        /// 性别
        /// </summary>
        public Gender? Sex => Card?.Gender;

        /// <summary>
        /// 民族名称
        /// </summary>
        public string NationName => Card?.NationName;

        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        public string IdCardNo { get; set; }
        public bool IsFeedback { get; set; }
        /// <summary>
        /// 反馈人
        /// </summary>
        public string FeedBackName { get; set; }
        public DateTime? FeedBackTime { get; set; }
        /// <summary>
        /// Card itself is kept out of JSON. Its data reaches output only through Name, Sex and
        /// NationName, which all become null when Card is null because they use the
        /// null-conditional operator.
        /// </summary>
        [JsonIgnore]
        public IdCard Card { get; set; }
        public EventType EventType { get; set; }
        public IdcardSearchDto[] Signups { get; set; }

        /// <summary>
        /// These flat properties repeat the IdcardSearchDto fields but are hidden from JSON.
        /// Serialized output therefore shows them only inside Signups, and setting them here has no
        /// effect on the JSON.
        /// </summary>
        [JsonIgnore]
        public Guid Id { get; set; }
        [JsonIgnore]
        public string CustomerName { get; set; }
        [JsonIgnore]
        public string ContractType { get; set; }
        [JsonIgnore]
        public DateTime InterviewDate { get; set; }
        [JsonIgnore]
        public DateTime? SignUpDate { get; set; }
        [JsonIgnore]
        public string SignUpStoreName { get; set; }
        [JsonIgnore]
        public string[] ReceiveStoreName { get; set; }
        [JsonIgnore]
        public string Recruiter { get; set; }
        [JsonIgnore]
        public BelongStatus Belong { get; set; }
        [JsonIgnore]
        public DateTime? CreationTime { get; set; }
    }

    public class IdcardSearchDto
    {
        public Guid Id { get; set; }
        public string CustomerName { get; set; }
        public string ContractType { get; set; }
        public DateTime InterviewDate { get; set; }
        public DateTime? SignUpDate { get; set; }
        public string SignUpStoreName { get; set; }
        public string[] ReceiveStoreName { get; set; }
        public string Recruiter { get; set; }
        public BelongStatus Belong { get; set; }
        /// <summary>
        /// CreationTime is excluded from JSON here just as on the outer class, so it can be read in
        /// code but never appears in output.
        /// </summary>
        [JsonIgnore]
        public DateTime? CreationTime { get; set; }
    }
}
