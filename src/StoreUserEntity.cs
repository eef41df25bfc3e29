/*
 * Persists a store agent. StoreUserEntity places an agent in a store and a provider with a Top
 * level. It owns a StoreUserInfo with the agent's profile, status, department link and store.
 * UserId and Account are derived, not stored. UserId is read from StoreUserInfo and ignores
 * writes. Account reads and writes the phone number on the unmapped User, creating that object on
 * first write. PlatformUsers is a separate pairing of a user id with its loaded user.
 */
using Microsoft.EntityFrameworkCore;
using RALNOZA.Base.Client;
using RALNOZA.Store.Model.Entity;
using RALNOZA.Utils;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RALNOZA.Store.Model;

namespace RALNOZA.Store.Model
{
    /// <summary>
    /// 门店经纪人
    /// </summary>
    [Table("StoreUser")]
    public class StoreUserEntity : RALNOZA.Utils.FullEntity, RALNOZA.Utils.IStore, RALNOZA.Base.Client.IUsers, IProviders, IGrade, RALNOZA.Base.Client.IUserStatus
    {

        /// <summary>
        /// Leaves StoreUserInfo null, so code reading UserId or profile fields must allow for that.
        /// </summary>
        public StoreUserEntity()
        { }
        /// <inheritdoc />

        public StoreUserEntity(Guid storeId, StoreUserInfo storeUserInfo)
        {
            // The store id and profile are the only values set; Top, IsDefault and ProvidersId
            // stay at their defaults.
            this.StoreId = storeId;
            this.StoreUserInfo = storeUserInfo;
        }
        /// <summary>
        /// 信息
        /// </summary>

        public StoreUserInfo StoreUserInfo { get; set; }
        /// <summary>
        /// 门店
        /// </summary>

        public Guid StoreId { get; set; }

        /// <summary>
        /// 是否默认分店
        /// </summary>
        public bool IsDefault { get; set; }
        /// <summary>
        /// 是否修改密码
        /// </summary>
        [NotMapped]
        public bool PasswordStatus { get; set; }

        /// <summary>
        /// 数值下位有效,0,是一线
        /// </summary>
        [Required]
        public int Top { get; set; }
        /// <inheritdoc />
        [NotMapped]
        public Guid? UserId
        {
            // Null whenever StoreUserInfo is null; writes are discarded, so set
            // StoreUserInfo.UserId instead.
            get { return StoreUserInfo?.UserId; }
            set { return; }
        }

        /// <inheritdoc />
        [NotMapped]
        public string Account
        {
            // Null when User has not been loaded or set.
            get { return User?.PhoneNumber; }
            set
            {
                if (User == null)
                {
                    // Setting Account when there is no User creates an empty UsersDto to hold the
                    // number, so afterwards User is never null.
                    User = new UsersDto();
                }
                User.PhoneNumber = value;
            }
        }
        /// <inheritdoc />
        [NotMapped]
        public UsersDto User { get; set; }

        /// <inheritdoc />

        public Guid ProvidersId { get; set; }

        /// <summary>
        /// 等级
        /// </summary>
        [NotMapped]
        public Entity.GradeInfo GradInfo { get; set; }
    }

    /// <summary>
    /// 门店经纪人资料
    /// </summary>
    [Owned]
    public class StoreUserInfo : IStorePart, RALNOZA.Utils.IImUser
    {
        /// <inheritdoc />
        public StoreUserInfo()
        { }
        /// <inheritdoc />
        public StoreUserInfo(Guid userId, string remark, bool isMain, string name, string mobile)
        {
            // Status and EnabledState keep their initializer defaults, and IsBusiness stays false.
            this.UserId = userId;
            this.Remark = remark;
            this.IsMain = isMain;
            this.Name = name;
            this.Mobile = mobile;
        }
        /// <inheritdoc />

        public Guid UserId { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        [MaxLength(512)]
        public string Avatar { get; set; }
        /// <summary>
        /// 性别
        /// </summary>

        public Gender? Gender { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public StoreUserStatus? Status { get; set; } = StoreUserStatus.未绑定;
        /// <summary>
        /// 启用状态
        /// </summary>
        public EnabledType? EnabledState { get; set; } = EnabledType.启用;
        /// <summary>
        /// 姓名
        /// </summary>
        [MaxLength(64)]
        public string Name { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        [MaxLength(11)]
        public string Mobile { get; set; }

        /// <summary>
        /// 是否主管
        /// </summary>
        [DisplayName("是否主管")]
        public bool IsMain { get; set; }

        /// <summary>
        /// 是否参与招聘业务
        /// </summary>
        [Required(ErrorMessage = "是否参与招聘业务是必须的")]
        public bool IsBusiness { get; set; }

        /// <summary>
        /// 备注
        /// </summary>

        [DisplayName("备注"), MaxLength(256)]
        public string Remark { get; set; }

        /// <summary>
        /// 入职时间
        /// </summary>
        public DateTime? EntryTime { get; set; }

        /// <summary>
        /// 离职时间
        /// </summary>
        public DateTime? LeaveTime { get; set; }

        /// <summary>
        /// 所属门店
        /// </summary>
        public StoreEntity Store { get; set; }

        /// <summary>
        /// 记录最后部门记录路径,空表示在门店下
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 部门Id
        /// </summary>
        public Guid? StorePartId { get; set; }

        /// <summary>
        /// Held alongside the scalar StorePartId; nothing here keeps the two consistent, so code
        /// changing one must update the other.
        /// </summary>
        public StorePartInfo StorePartInfo { get; set; }


        /// <inheritdoc />
        public IMUserDto IMUser { get; set; }
        /// <inheritdoc />

        public string UserName { get; set; }
        /// <summary>
        /// 是否项目
        /// </summary>
        [NotMapped]
        public bool IsArea { get; set; }
    }

    /// <summary>
    /// 后台员工
    /// </summary>
    public class PlatformUsers : IUsers
    {
        /// <inheritdoc />

        public Guid? UserId { get; set; }
        /// <inheritdoc />

        public UsersDto User { get; set; }
    }
}
