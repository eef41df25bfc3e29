/*
 * Feedback entry tied to a sign-up by the required SignUpId. It holds an optional numeric value, a
 * feedback text and a remark, each text capped at 500 characters.
 */
using RALNOZA.Utils;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RALNOZA.Store.Model.Entity
{
    /// <summary>
    /// 反馈信息
    /// </summary>
    public class FeedBackEntity : AlProvidersEntity
    {
        /// <summary>
        /// 报名ID
        /// </summary>
        [DisplayName("报名ID"), Required]
        public Guid SignUpId { get; set; } 
        /// <summary>
        /// Nullable, so a feedback may carry text with no numeric value.
        /// </summary>
        [DisplayName("反馈值")]
        public int? Value { get;  set; }

        /// <summary>
        /// 反馈
        /// </summary>
        [DisplayName("反馈"), MaxLength(500)]
        public string Name { get; set; }

        /// <summary>
        /// 反馈备注
        /// </summary>
        [DisplayName("反馈备注"), MaxLength(500)]
        public string Remark { get; set; }


    }
}
