/*
 * Store record stored in the Store table, with its descriptive fields grouped in the owned
 * StoreInfo type next to contact, finance and company data. Because StoreEntity inherits
 * ProvidersId, StoreDbContext's provider filter applies to it whenever that filter is switched on.
 * StoreInfo's columns sit in the store row. StoreDbContext leaves AreaInfo, Distance, Unit and
 * StatusStr out of that mapping, so those values exist only in memory. Several StoreInfo
 * properties get initial values on construction, so a store created in code starts with weight 1
 * and unit km.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using RALNOZA.Base.Client;
using RALNOZA.Store.Model.Entity;
using RALNOZA.Utils;

namespace RALNOZA.Store.Model
{

    [Table("Store")]
    public class StoreEntity : AlProvidersEntity
    {
        public StoreInfo StoreInfo { get; set; }

        public ContactsInfo ContactsInfo { get; set; }

        public FinanceInfo FinanceInfo { get; set; }

        public CompanyInfo CompanyInfo { get; set; }

        /// <summary>
        /// This is excluded both by NotMapped and by Ignore in StoreDbContext. It is never loaded
        /// with the store, so callers must fill it themselves.
        /// </summary>
        [NotMapped]
        public StoreUserEntity[] StoreUsers { get; set; }
    }


    /// <summary>
    /// [Owned] makes EF Core keep these values inside the owner's table rather than in a table of
    /// their own. The initializers below give Status and BusinessStatus the value 申请中, StoreCnn the
    /// value 自建, Weight 1 and Unit km whenever an instance is constructed. For a loaded row, the
    /// mapped members are then overwritten from their columns.
    /// </summary>
    [Owned]
    public class StoreInfo : IArea, IUsers
    {

        /// <summary>
        /// 门店名
        /// </summary>
        [DisplayName("门店名")]
        [Required(ErrorMessage = "门店名称不能为空")]
        [MaxLength(64)]
        [ChangeTracking("门店名")]
        public string Name { get; set; }

        /// <summary>
        /// 门店编码
        /// </summary>
        [MaxLength(64)]
        [ChangeTracking("门店编码")]
        public string Code { get; set; }

        /// <summary>
        /// 地区id
        /// </summary>
        public Guid? AreaId { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        [DisplayName("省名称")]
        [MaxLength(64)]
        public string ProvinceName { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        [DisplayName("市名称")]
        [MaxLength(64)]
        public string CityName { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        [DisplayName("区名称")]
        [MaxLength(64)]
        public string AreaName { get; set; }

        /// <summary>
        /// 乡镇
        /// </summary>
        [DisplayName("乡镇名称")]
        [MaxLength(64)]
        public string TownshipName { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        [DisplayName("详情地址")]
        [MaxLength(64)]
        [ChangeTracking("地址")]
        public string DetailAddress { get; set; }


        /// <summary>
        /// 门店坐标
        /// </summary>
        [DisplayName("坐标")]
        [MaxLength(64)]
        public string Coordinate { get; set; }

        /// <summary>
        /// 营业时间
        /// </summary>
        [DisplayName("营业时间")]
        [MaxLength(64)]
        [ChangeTracking("营业时间")]
        public string BusinessTime { get; set; }

        /// <summary>
        /// 联系电话（固定电话）
        /// </summary>
        [DisplayName("联系电话")]
        [MaxLength(64)]
        [ChangeTracking("联系电话")]
        public string Phone { get; set; }

        /// <summary>
        /// 图标
        /// </summary>
        [DisplayName("图标")]
        [ChangeTracking("图标")]
        public string Icon { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        [DisplayName("简介")]
        [ChangeTracking("简介")]
        public string Introduction { get; set; }

        /// <summary>
        /// 所属区域详情
        /// </summary>
        [DisplayName("所属区域详情")]
        [MaxLength(512)]
        public string AreaDetails { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [MaxLength(512)]
        public string Remark { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public long? Sort { get; set; }

        /// <summary>
        /// 门店类型
        /// </summary>
        public StoreType? StoreType { get; set; }

        /// <summary>
        /// 状态(1.在建、2.开店、3.闭店）
        /// 无效字段
        /// </summary>
        public StoreStatus? Status { get; set; } = StoreStatus.申请中;

        /// <summary>
        /// 闭店原因
        /// </summary>
        [MaxLength(256)]
        public string CauseOfClosure { get; set; }

        /// <summary>
        /// 闭店时间
        /// </summary>
        public DateTime? ClosureTime { get; set; }

        /// <summary>
        /// 闭店用户
        /// </summary>
        public Guid? ClosureUser { get; set; }

        /// <summary>
        /// 状态(1.在建、2.开店、3.闭店） 字符串
        /// </summary>
        public string StatusStr => Status.ToString();

        /// <summary>
        /// 门店风采 每个元素使用“，”拼接
        /// </summary>
        [MaxLength(2000)]
        public string StylePicture { get; set; }

        /// <summary>
        /// 门店视频 每个元素使用“，”拼接
        /// </summary>
        [MaxLength(2000)]
        public string BrandVideo { get; set; }

        /// <summary>
        /// 界面来源
        /// </summary>
        public StoreCnn? StoreCnn { get; set; } = RALNOZA.Store.Model.StoreCnn.自建;

        /// <summary>
        /// 经度保留小数点后 6 位，如 116.397128
        /// </summary>
        [MaxLength(256)]
        public string Longitude { get; set; }

        /// <summary>
        /// 纬度保留小数点后 6 位，如 39.916527
        /// </summary>
        [MaxLength(256)]
        public string Latitude { get; set; }

        /// <summary>
        /// 权重
        /// </summary>
        [DisplayName("权重")]
        [ChangeTracking("权重")]
        public double? Weight { get; set; } = 1;

        /// <summary>
        /// 距离单位
        /// </summary>
        public string Unit { get; set; } = "km";

        /// <summary>
        /// 是否在职
        /// </summary>
        public StoreType? StaffDisplay { get; set; }

        /// <summary>
        /// 营业状态
        /// </summary>
        public BusinessState? BusinessStatus { get; set; } = BusinessState.申请中;

        /// <summary>
        /// AreaInfo, Distance, Unit and StatusStr are ignored in StoreDbContext's OwnsOne
        /// configuration. After loading, AreaInfo and Distance are null and Unit holds its initial
        /// km until code sets them.
        /// </summary>
        public StoreAreaInfo AreaInfo { get; set; }
        public double? Distance { get; set; }

        /// <summary>
        /// ClosureUser exposed as UserId for IUsers. Writes are ignored, so UserId changes only
        /// through ClosureUser.
        /// </summary>
        [NotMapped]
        public Guid? UserId { get => ClosureUser; set { } }
        /// <summary>
        /// Not mapped; callers fill it.
        /// </summary>
        [NotMapped]
        public UsersDto User { get; set; }
    }
}
