/*
 * Stores one record tied to a store, a store user and an id card, with a status, a handling time
 * and two owned snapshots, Before and After. The two snapshots have identical members. Each stores
 * a sign-up id, interview date, recruiter and customer id, while its SignUp, SignUps and Customer
 * objects are not stored and must be attached after loading. ReceptionStore in each snapshot is
 * built from the attached SignUp, so it has content only once SignUp is set. StoreUserInfo,
 * StoreInfo, ContactsInfo and Card are not stored either.
 */
using Newtonsoft.Json;
using RALNOZA.Base.Client;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    [Table("Robber")]
    public class RobberEntity : FullEntity, IStore, IStoreUser, IStoreInfo, IIdCard, IProviders
    {
        public Guid StoreId { get; set; }
        public Guid StoreUserId { get; set; }

        public After After { get; set; }
        public Before Before { get; set; }

        [MaxLength(256)]
        public string Remark { get; set; }
        public RobberStatus Status { get; set; }

        [MaxLength(18)]
        public string IdCardNo { get; set; }

        [MaxLength(64)]
        public string Name { get; set; }
        public Guid? UserId { get; set; }
        public DateTime? HandlingTime { get; set; }

        [NotMapped]
        public StoreUserInfo StoreUserInfo { get; set; }

        [NotMapped]
        public StoreInfo StoreInfo { get; set; }

        [NotMapped]
        public ContactsInfo ContactsInfo { get; set; }

        [NotMapped]
        [JsonIgnore]
        public IdCard? Card { get; set; }
        public Guid ProvidersId { get; set; }
    }

    [Owned]
    public class After : ISignUp, ICustomer
    {
        /// <summary>
        /// 抢签记录Id
        /// </summary>
        public Guid? SignUpId { get; set; }

        /// <summary>
        /// 预约时间
        /// </summary>
        public DateTime? InterviewDate { get; set; }


        /// <summary>
        /// 接待人员
        /// </summary>
        public Guid? Recruiter { get; set; }

        [NotMapped]
        public SignUpEntity SignUp { get; set; }


        [NotMapped]
        [JsonIgnore]
        public SignUpEntity[] SignUps { get; set; }

        /// <summary>
        /// 工厂Id
        /// </summary>
        public Guid? CustomerId { get; set; }
        [NotMapped]
        public CustomerDto Customer { get; set; }


        [NotMapped]
        [JsonIgnore]
        private StoreInfoDto[] _ReceptionStore { get; set; }

        /// <summary>
        /// On the first read where SignUp.ReceiveStoreList is non-null, each list item is wrapped
        /// in a StoreInfoDto and the result is cached. While SignUp or its list is null, nothing is
        /// cached and a new empty array is returned on every read. Once cached, changing SignUp
        /// does not refresh the value; assigning ReceptionStore replaces the cache.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public StoreInfoDto[] ReceptionStore { get => (_ReceptionStore ??= SignUp?.ReceiveStoreList?.Select(r => new StoreInfoDto() { StoreId = r }).ToArray()) ?? new StoreInfoDto[0]; set => _ReceptionStore = value; }
    }

    [Owned]
    public class Before : ISignUp, ICustomer
    {
        /// <summary>
        /// 抢签记录Id
        /// </summary>
        public Guid? SignUpId { get; set; }

        /// <summary>
        /// 预约时间
        /// </summary>
        public DateTime? InterviewDate { get; set; }


        /// <summary>
        /// 接待人员
        /// </summary>
        public Guid? Recruiter { get; set; }

        [NotMapped]
        public SignUpEntity SignUp { get; set; }


        [NotMapped]
        [JsonIgnore]
        public SignUpEntity[] SignUps { get; set; }

        /// <summary>
        /// 工厂Id
        /// </summary>
        public Guid? CustomerId { get; set; }
        [NotMapped]
        public CustomerDto Customer { get; set; }


        [NotMapped]
        [JsonIgnore]
        private StoreInfoDto[] _ReceptionStore { get; set; }

        /// <summary>
        /// Follows the same caching rule as in After. A change to either getter has to be made in
        /// both classes to keep them matching.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        public StoreInfoDto[] ReceptionStore { get => (_ReceptionStore ??= SignUp?.ReceiveStoreList?.Select(r => new StoreInfoDto() { StoreId = r }).ToArray()) ?? new StoreInfoDto[0]; set => _ReceptionStore = value; }


    }
}
