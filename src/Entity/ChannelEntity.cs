using RALNOZA.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    /// <summary>
    /// 渠道
    /// </summary>
    [Table("Channel")]
    public class ChannelEntity : AlProvidersEntity
    {
        /// <summary>
        /// 名称
        /// </summary>
        [DisplayName("名称"),MaxLength(100)]
        public string Name { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注"), MaxLength(500)]
        public string Remark { get; set; }
    }
}
