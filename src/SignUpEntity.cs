/*
 * Sign-up record of a job seeker at a store, stored in the SignUp table. Mapped columns hold the
 * order, customer, applicant, recruiter, stores, and the arrival, interview and registration
 * feedback. The NotMapped members either derive values from those columns or are plain holders
 * that callers fill after loading. Several interface members are aliases that ignore writes.
 * StoreId and StoreUserId read SignUpStore and Recruiter, so the store filter in StoreDbContext
 * works on SignUpStore. Receiving stores are kept as one serialized string and exposed both as a
 * Guid array and as a lazily built StoreInfoDto list.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using RALNOZA.Base.Client;
using RALNOZA.Utils;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace RALNOZA.Store.Model
{

    /// <summary>
    /// Composite index in this order, so lookups that start with OrderId can use it.
    /// </summary>
    [Table("SignUp")]
    [Index(nameof(OrderId), nameof(CustomerId), nameof(IdCardNo), nameof(InterviewDate))]
    public class SignUpEntity : FullEntity, IEvent, IStore, IStoreUser, IStoreInfo, IIdCard, IDataChangeLogs, IStoreManager, IOrder, IJob, IProviders, IUsers
    {
        /// <summary>
        /// 发单Id
        /// </summary>
        [DisplayName("发单Id")]
        [Required(ErrorMessage = "发单Id必填")]
        public Guid? OrderId { get; set; }
        /// <summary>
        /// 客户Id
        /// </summary>
        [DisplayName("客户Id")]
        [Required(ErrorMessage = "客户Id必传")]
        public Guid CustomerId { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        [DisplayName("客户名称")]
        [MaxLength(100)]
        [Required(ErrorMessage = "客户名称必传")]
        public string CustomerName { get; set; }


        /// <summary>
        ///  身份证号
        /// </summary>
        [DisplayName("身份证号")]
        [MaxLength(20)]
        public string IdCardNo { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [MaxLength(50)]
        [DisplayName("姓名")]
        [Required(ErrorMessage = "求职者姓名不能为空")]
        public string Name { get; set; }

        /// <summary>
        /// 招聘员
        /// </summary>
        [DisplayName("招聘员")]
        [Required(ErrorMessage = "招聘员必传")]
        public Guid Recruiter { get; set; }
        /// <summary>
        /// 报名门店
        /// </summary>
        [DisplayName("报名门店")]
        [Required(ErrorMessage = "报名门店必传")]
        public Guid SignUpStore { get; set; }
        /// <summary>
        /// 接待门店
        /// </summary>
        [DisplayName("接待门店")]
        public Guid? ReceiveStore { get; set; }

        /// <summary>
        /// 发单门店(可能多个)
        /// </summary>
        [MaxLength(2000)]
        public string ReceiveStores { get; set; }

        /// <summary>
        /// 接待门店新增标签
        /// </summary>
        [NotMapped]
        [DisplayName("接待门店集合")]
        public Guid[] ReceiveStoreList
        {
            // The getter deserializes the stored string on every read; a null column gives a null
            // array.
            get => ReceiveStores?.ToObject<Guid[]>();
            set
            {
                // Clearing the list stores an empty string rather than null. Any other array is
                // serialized with ToJson.
                if (value == null)
                {
                    ReceiveStores = string.Empty;
                    return;
                }
                ReceiveStores = value.ToJson();
            }
        }


        /// <summary>
        /// Backing cache for ReceiveStoreInfoList, so StoreInfo that callers set on the returned
        /// items is still there on later reads.
        /// </summary>
        [NotMapped]
        [JsonIgnore]
        private StoreInfoDto[] _ReceiveStoreInfoList { get; set; }


        [NotMapped]
        [JsonIgnore]
        public StoreInfoDto[] ReceiveStoreInfoList
        {
            // The list is built once from ReceiveStoreList, with only StoreId set, and then
            // cached. Later changes to ReceiveStores do not rebuild it unless the setter replaces
            // the cache. When no stores are listed, nothing is cached and each read returns a
            // fresh empty array.
            get => (_ReceiveStoreInfoList ??= ReceiveStoreList?.Select(r => new StoreInfoDto() { StoreId = r }).ToArray()) ?? new StoreInfoDto[0];
            set => _ReceiveStoreInfoList = value;
        }

        /// <summary>
        /// 区域接待
        /// </summary>
        [NotMapped]
        [DisplayName("区域接待")]
        public bool IsArea
        {
            // Only the length of the stored string counts, not how many Guids it holds: null or a
            // string of zero or one characters gives false, and anything longer gives true.
            get
            {
                if (ReceiveStores == null || ReceiveStores.Length <= 1)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// 职位来源
        /// </summary>
        [DisplayName("0.公司输送、1.空降")]
        public Delivery DeliveryType { get; set; }
        [DisplayName("电话号码")]
        [Required(ErrorMessage = "电话号码必填")]
        [MaxLength(20)]
        public string Phone { get; set; }

        /// <summary>
        /// 邀约信息状态
        /// </summary>
        [DisplayName("0：待确认、1：已归属、2：无效")]
        public BelongStatus Belong { get; set; }

        /// <summary>
        /// 报名状态
        /// </summary>
        [DisplayName("报名节点类型")]
        public SignUpStatus SignUpStatus { get; set; } = SignUpStatus.成功;



        /// <summary>
        /// 归属操作人
        /// </summary>
        [DisplayName("归属操作人")]
        public Guid? BelongOperater { get; set; }

        /// <summary>
        /// 节点类型
        /// </summary>
        [DisplayName("节点类型")]
        public NodeType NodeType { get; set; }



        /// <summary>
        /// 合同类型
        /// </summary>
        [DisplayName("合同类型")]
        [Required(ErrorMessage = "合同类型必传")]
        public ContractType ContractType { get; set; } = ContractType.派遣;

        /// <summary>
        /// 退证时间
        /// </summary>
        [DisplayName("退证时间")]
        public DateTime? RefundTime { get; set; }

        /// <summary>
        /// 退证判断
        /// </summary>
        [NotMapped]
        public bool IsUseless
        {
            get
            {
                // True while there is no refund time or it is still ahead, unless Belong is 无效.
                // For example, a refund time one hour ahead with Belong not 无效 gives true, and a
                // refund time of yesterday gives false whatever Belong is.
                if (RefundTime.HasValue == false || RefundTime.Value > DateTime.Now)
                    return Belong != BelongStatus.无效;
                return false;
            }
        }

        /// <summary>
        /// 轮播消息
        /// </summary>
        [MaxLength(500)]
        [DisplayName("轮播消息")]
        public string Message { get; set; }


        /// <summary>
        /// 面试日期
        /// </summary>
        [DisplayName("面试日期")]
        [Required(ErrorMessage = "面试时间必传")]
        public DateTime InterviewDate { get; set; } = DateTime.Now;

        /// <summary>
        /// 流程节点信息
        /// </summary>
        [DisplayName("流程节点信息")]
        public EventType EventType { get; set; }


        /// <summary>
        /// 到厂状态
        /// </summary>
        [DisplayName("到厂状态")]
        public ToFactoryFeedBack ToFactoryStatus { get; set; }

        /// <summary>
        /// 到厂备注
        /// </summary>
        [DisplayName("到厂备注")]
        public string ToFactoryRemark { get; set; }


        /// <summary>
        /// 录取状态
        /// </summary>
        [DisplayName("录取状态")]
        public InterviewFeedBack InterviewStatus { get; set; }

        /// <summary>
        /// 录取备注
        /// </summary>
        [DisplayName("录取备注")]
        public string InterviewRemark { get; set; }


        /// <summary>
        /// 报到状态
        /// </summary>
        [DisplayName("报到状态")]
        public RegisterFeedBack RegisterStatus { get; set; }

        /// <summary>
        /// 报到备注
        /// </summary>
        [DisplayName("报到备注")]
        public string RegisterRemark { get; set; }

        #region Ignore字段

        /// <summary>
        /// 职位来源
        /// </summary>
        [NotMapped]
        public string DeliveryTypeName => DeliveryType.ToString();

        /// <summary>
        /// 邀约信息状态
        /// </summary>
        [NotMapped]
        public string BelongName => Belong.ToString();

        [NotMapped]
        public string ContractTypeName => ContractType.ToString();

        /// <summary>
        /// 最新事件
        /// </summary>
        [NotMapped]
        public EmployeeEvent[] Events { get; set; }

        /// <summary>
        /// 事件统计数量
        /// </summary>
        [NotMapped]
        public int EventsCount { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [NotMapped]
        public string Sex => Card?.Gender.ToString();

        /// <summary>
        /// 接待门店名
        /// </summary>
        [NotMapped]
        public string[] ReceiveStoreName => ReceiveStoreInfoList.IsNullOrEmpty() ? null : ReceiveStoreInfoList?.Where(s => s.StoreInfo != null).Select(s => s.StoreInfo.Name).ToArray();

        /// <summary>
        /// 身份证工具id
        /// </summary>
        [NotMapped]
        [Obsolete("业务废弃不需要这个接口")]
        public string IdCardNoId { get; set; }

        /// <summary>
        /// 报名门店名
        /// </summary>
        [NotMapped]
        public string SignUpStoreName
        {
            // StoreInfo is NotMapped, so this stays null until other code attaches the store
            // details.
            get
            {
                return this.StoreInfo?.Name;
            }
        }

        /// <summary>
        /// 招聘员名
        /// </summary>
        [NotMapped]
        public string RecruiterName
        {
            // Null until other code fills StoreUserInfo.
            get
            {
                return this.StoreUserInfo?.Name;
            }
        }


        /// <summary>
        /// 投递时间
        /// </summary>
        [NotMapped]
        public string SignUpDate { get; set; }


        /// <summary>
        /// 更新时间
        /// </summary>
        [NotMapped]
        public string ModificationDate { get; set; }


        /// <summary>
        /// 面试时间
        /// </summary>
        [NotMapped]
        public string InterviewTime { get; set; }

        /// <summary>
        /// 退证时间
        /// </summary>
        [NotMapped]
        public int TimeNumber
        {
            get
            {
                // Seconds left until RefundTime, truncated to an int. A null or past refund time
                // gives 0; a refund time 90.7 seconds ahead returns 90.
                if (this.RefundTime > DateTime.Now)
                    return (int)(RefundTime - DateTime.Now)?.TotalSeconds;
                return 0;
            }
        }
        #endregion


        /// <summary>
        /// 用于门店权限过滤
        /// </summary>
        public Guid StoreId { get => SignUpStore; set { } }

        /// <summary>
        /// 民族
        /// </summary>
        [NotMapped]
        public string NationName => this.Card?.NationName;

        /// <summary>
        /// Recruiter exposed for IStoreUser; assignments are dropped.
        /// </summary>
        [NotMapped]
        public Guid StoreUserId { get => Recruiter; set { } }

        /// <summary>
        /// Not loaded from the table; RecruiterName reads it.
        /// </summary>
        [NotMapped]
        public StoreUserInfo StoreUserInfo { get; set; }

        /// <summary>
        /// Attached after loading; SignUpStoreName reads its Name.
        /// </summary>
        [NotMapped]
        public StoreInfo StoreInfo { get; set; }

        /// <summary>
        /// Sex and NationName read this card and give null when it is absent.
        /// </summary>
        [NotMapped]
        public IdCard Card { get; set; }

        /// <summary>
        /// Id as text for IDataChangeLogs; writes are ignored.
        /// </summary>
        [NotMapped]
        public string DataId { get => Id.ToString(); set { } }
        [NotMapped]
        public DataChangeLogsEntity[] DataChangeLogs { get; set; }

        [NotMapped]
        public ContactsInfo ContactsInfo { get; set; }

        [NotMapped]
        public StoreUserInfo[] StoreManagerInfos { get; set; }

        [NotMapped]
        public OrderDto Order { get; set; }

        [NotMapped]

        public string JobName { get; set; }

        ///<inheritdoc/>
        public Guid ProvidersId { get; set; }

        /// <summary>
        /// Recruiter as a nullable id for IUsers, kept out of JSON and the table; writes are
        /// ignored.
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public Guid? UserId { get => Recruiter; set { } }

        [JsonIgnore]
        [NotMapped]
        public UsersDto User { get; set; }
    }

    /// <summary>
    /// 门店信息
    /// </summary>
    public class StoreInfoDto : IStoreInfo
    {
        /// <summary>
        /// This is the only value set when the DTO is built from ReceiveStoreList. StoreInfo and
        /// ContactsInfo stay null until filled.
        /// </summary>
        public Guid StoreId { get; set; }

        [NotMapped]
        public StoreInfo StoreInfo { get; set; }

        [NotMapped]
        public ContactsInfo ContactsInfo { get; set; }
    }

}
