/*
 * Persists a person identified by ID-card number, phone and name, linked to a store, customer,
 * user and provider. Most read-only properties are views over the unmapped Tags array. Each one
 * finds the first tag of one TagType and either deserializes its Content into a typed object or
 * returns it as text. Tags must be loaded by other code before these views are read; while Tags is
 * null they return null, except SignUpCount. The other NotMapped flags and objects carry request
 * or display state and are not stored.
 */
using Microsoft.EntityFrameworkCore;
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
    /// <summary>
    /// 身份证与人
    /// </summary>
    [Table("IdCardNoUser")]
    public class IdCardNoUserEntity : FullEntity, ITag, ICustomer, IUsers, IIdCard, IProviders
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid? UserId { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public Guid? CustomerId { get; set; }

        /// <summary>
        /// 面试日期
        /// </summary>
        public DateTime? InterviewDate { get; set; }

        /// <summary>
        /// 合同类型
        /// </summary>
        public ContractType? ContractType { get; set; }

        /// <summary>
        /// 以前身份表主键
        /// </summary>
        [MaxLength(256), Obsolete("已经不需要身份表Id关联")]
        public string IdCardNoId { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        [MaxLength(20)]
        public string IdCardNo { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        [MaxLength(20)]
        public string Phone { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        [MaxLength(50)]
        public string Name { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; set; }
        /// <summary>
        /// 跟进方式
        /// </summary>
        public FansFollow FansFollow { get; set; }
        /// <summary>
        /// 归属
        /// </summary>
        public BelongStatus Belong { get; set; }

        /// <summary>
        /// 身份证
        /// </summary>
        [NotMapped]
        public IdCard Card { get; set; }
        /// <inheritdoc />  
        [NotMapped]
        public string TheUserId
        {
            // Exposes the ID-card number as this record's user key; assignments are ignored.
            get { return IdCardNo; }
            set { return; }
        }
        /// <summary>
        /// 标签
        /// </summary>

        [NotMapped, JsonIgnore]
        public TagInfo[] Tags { get; set; }
        /// <summary>
        /// 客户信息
        /// </summary>
        [NotMapped]
        public CustomerDto Customer { get; set; }

        /// <summary>
        /// 简历基本信息
        /// </summary>
        [NotMapped]
        public IdCardNoCustomer IdCardNoCustomer
        {
            get
            {
                // Only the first tag of this type counts if several exist.
                var data = this.Tags?.FirstOrDefault(p => p.Type == TagType.简历基本信息);
                if (data == null) return null;
                // Content is serialized to JSON and read back as IdCardNoCustomer, turning
                // whatever object it holds into the typed shape; null Content gives null.
                return data.Content?.ToJson(false).ToObject<IdCardNoCustomer>();
            }
        }
        /// <summary>
        /// 报名次数
        /// </summary>
        [NotMapped]
        public string SignUpCount
        {
            get
            {
                var data = this.Tags?.FirstOrDefault(p => p.Type == TagType.报名次数)?.Content?.ToString();
                // A missing tag gives a single space instead of null, so SignUpCount is never
                // null.
                if (data == null) data = " ";
                return data;
            }
        }
        /// <summary>
        ///状态列表
        /// </summary>
        [NotMapped]
        public IdCardNoStatusDto Status
        {
            get
            {
                // Same lookup-and-convert steps as IdCardNoCustomer, targeting IdCardNoStatusDto.
                var data = this.Tags?.FirstOrDefault(p => p.Type == TagType.状态);
                if (data == null) return null;
                return data.Content?.ToJson(false).ToObject<IdCardNoStatusDto>();
            }
        }
        /// <summary>
        /// 报名失败原因
        /// </summary>
        [NotMapped]
        public string Msg
        {
            get
            {
                // Null when the tag or its Content is absent; otherwise Content as text.
                var data = this.Tags?.FirstOrDefault(p => p.Type == TagType.报名失败原因b)?.Content?.ToString();

                if (data == null) return null;
                return data.ToString();
            }
        }
        /// <summary>
        /// 在职人员编码
        /// </summary>
        [NotMapped]
        public string OnTheJobNumber
        {
            get
            {
                // Same text lookup as Msg, for the TagType.在职人员编码 tag.
                var data = this.Tags?.FirstOrDefault(p => p.Type == TagType.在职人员编码)?.Content?.ToString();

                if (data == null) return null;
                return data.ToString();
            }
        }
        [NotMapped]
        public UsersDto User { get; set; }

        /// <summary>
        /// 添加操作
        /// </summary>
        [NotMapped]
        public bool IsAdd { get; set; }

        /// <summary>
        /// 修改操作
        /// </summary>
        [NotMapped]
        public bool IsCahnge { get; set; }

        /// <summary>
        /// 报名ID
        /// </summary>
        [NotMapped]
        public Guid? SignUpId { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [NotMapped]
        public bool IsDetails { get; set; }

        [NotMapped]
        public TagDto[] TagDto
        {
            get
            {
                // Guards against both null and empty Tags.
                if (!this.Tags.IsNullOrEmpty())
                {
                    // Only TagType.拒绝原因 and TagType.入职失败原因 tags are projected, each into a TagDto
                    // with its content as text; all other tags are dropped.
                    return this.Tags.Where(p=>p.Type== TagType.拒绝原因 || p.Type == TagType.入职失败原因).Select(p => new TagDto 
                    {
                        TagType =p.Type,Name =p.Content?.ToString(),
                    }).ToArray();
                }
                // Returns an empty array rather than null when there are no tags.
                return new TagDto[] { };
            }
        }
        [NotMapped]
        public DateTime? DelTime
        {
            // Read-only copy of the inherited DeletionTime; it is NotMapped, so it adds no column.
            get { return this.DeletionTime; }
        }

        /// <summary>
        /// 所属公司
        /// </summary>
        public Guid ProvidersId { get; set; }
    }

    /// <summary>
    /// Flattened tag for callers: the tag's type plus its content as text.
    /// </summary>
    public class TagDto
    {
        public TagType TagType { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
