/*
 * Records one material receipt keyed by id card number, with the receiving store, user and time
 * held in ReceiveUser. Sign-up ids persist as text in _SignUpIds. Tags, Card, Materials and
 * RecruitName are not stored and must be filled after loading, and Status is derived from Tags on
 * each read.
 */
using Newtonsoft.Json;
using RALNOZA.Base.Client;
using RALNOZA.Utils;
using RALNOZA.Utils.Model;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace RALNOZA.Store.Model.Entity
{
    [Table("MaterialReceive")]
    public class MaterialReceiveEntity : FullEntity, IProviders, ITagByIdCardNo, IIdCard
    {
        /// <summary>
        /// New objects start as ReceiveStatus.已领取 unless another value is set.
        /// </summary>
        public ReceiveStatus ReceiveStatus { get; set; } = ReceiveStatus.已领取;
        public ReceiveUser ReceiveUser { get; set; }


        [MaxLength(18)]
        public string IdCardNo { get; set; }
        
        [JsonIgnore]
        public string _SignUpIds { get; set; }

        public Guid ProvidersId { get; set; }

        [MaxLength(512)]
        public string Remark { get; set; }

        /// <summary>
        /// The setter turns null into an empty array before calling ToJson, so a null comes back
        /// only when _SignUpIds itself is null.
        /// </summary>
        [NotMapped]
        public Guid[] SignUpIds { get => _SignUpIds?.ToObject<Guid[]>(); set => _SignUpIds = (value ?? Array.Empty<Guid>()).ToJson(); }


        [NotMapped]
        public string[] RecruitName { get; set; }


        /// <summary>
        /// 标签
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public TagInfo[] Tags { get; set; }

        /// <summary>
        /// Takes the first tag whose Type is TagType.身份证状态 and parses its Content text. The result
        /// is null when Tags is unset, when no tag matches, or when Content is null.
        /// </summary>
        [NotMapped]
        public IdCardNoStatusDto? Status { get => Tags?.FirstOrDefault(p => p.Type == TagType.身份证状态)?.Content?.ToString()?.ToObject<IdCardNoStatusDto>();
        }

        [NotMapped]
        public IdCard? Card { get; set; }

        [NotMapped]
        public UserMaterialInfo[] Materials { get; set; }
    }
    public class UserMaterialInfo
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public int Count { get; set; }
        public bool IsReceive { get; set; }
        public string Img { get; set; }
        public string Poster { get; set; }
    }

    [Owned]
    public class ReceiveUser : IUsers
    {

        public Guid StoreId { get; set; }
        public Guid? UserId { get; set; }

        public DateTime ReceiveTime { get; set; }

        [NotMapped]
        public UsersDto User { get; set; }

        [NotMapped]
        public string StoreName { get; set; }
    }
}
