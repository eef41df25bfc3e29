/*
 * Stores a material whose counts, limits and prices live in MaterialInfo. UserId and OperateTime
 * report the last modifier and modification time, falling back to the creator and creation time;
 * the UserId setter discards whatever is assigned. SurplusNumber and ReceiveNumber derive how much
 * is left and how much one receipt may take, and both require MaterialInfo to be non-null.
 */
using Newtonsoft.Json;
using RALNOZA.Base.Client;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    [Table("Materials")]
    public class MaterialsEntity : FullEntity, IProviders, IUsers
    {
        public MaterialInfo MaterialInfo { get; set; }
        public Guid ProvidersId { get; set; }

        [NotMapped]
        public Guid? UserId { get => base.LastModifierId ?? base.CreatorId; set { } }
        [NotMapped]
        public UsersDto User { get; set; }

        [NotMapped]
        public DateTime? OperateTime { get => base.LastModificationTime ?? base.CreationTime;}

        /// <summary>
        /// Total minus SendTheNumber, floored at zero. For example, Total 10 with 12 sent gives 0.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public int SurplusNumber => MaterialInfo.Total - MaterialInfo.SendTheNumber > 0 ? MaterialInfo.Total - MaterialInfo.SendTheNumber : 0;

        /// <summary>
        /// Without the 数量限制 rule this is the whole surplus. With that rule it is the smaller of the
        /// surplus and LimitCount: surplus 5 with limit 3 gives 3, and surplus 2 gives 2.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public int ReceiveNumber => MaterialInfo.Limit != LimitNumber.数量限制 ? SurplusNumber : SurplusNumber - MaterialInfo.LimitCount <= 0 ? SurplusNumber : MaterialInfo.LimitCount;
    }

    [Owned]
    public class MaterialInfo
    {
        [MaxLength(128)]
        [ChangeTracking("礼品名称")]
        public string Name { get; set; }

        [MaxLength(128)]
        [ChangeTracking("礼品图片")]
        public string Img { get; set; }

        [MaxLength(128)]
        [ChangeTracking("礼品海报")]
        public string Poster { get; set; }

        [ChangeTracking("礼品总数")]
        public int Total { get; set; }

        public int SendTheNumber { get; set; }

        [ChangeTracking("礼品状态")]
        public MaterialStatus MaterialStatus { get; set; }

        [ChangeTracking("领取条件")]
        public MaterialRules MaterialRules { get; set; }

        [ChangeTracking("领取天数")]
        public int RulesDay { get; set; }

        [ChangeTracking("领取规则")]
        public LimitNumber Limit { get; set; }

        [ChangeTracking("领取数量")]
        public int LimitCount { get; set; }

        /// <summary>
        /// decimal(13,3) keeps three decimal places and up to ten integer digits.
        /// </summary>
        [Column(TypeName = "decimal(13,3)")]
        public decimal ExchangePrice { get; set; }

        [Column(TypeName = "decimal(13,3)")]
        public decimal TotalPrice { get; set; }

        public ShowType ShowType { get; set; }
        public OnlineLimit OnlineLimit { get; set; }

        [MaxLength(512)]
        public string Remark { get; set; }
    }
}
