/*
 * Declares small contracts that let a type carry a foreign id next to the loaded record it refers
 * to. They cover grade, store managers, user stores, store info, store user and store part. Their
 * ids differ in nullability, so StoreUserId is required on IStoreUser but optional on
 * IStoreUserEntity.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using RALNOZA.Utils;

namespace RALNOZA.Store.Model
{
    public interface IGrade
    {
        Guid? UserId { get; set; }

        /// <summary>
        /// GradInfo carries [NotMapped], the data-annotation marker for a property with no database
        /// column.
        /// </summary>
        [NotMapped]
        Entity.GradeInfo GradInfo { get; set; }
    }

    public interface IStoreManager
    {
        Guid SignUpStore { get; set; }
        StoreUserInfo[] StoreManagerInfos { get; set; }
    }

    public interface IUserStore
    {
        Guid UserId { get; set; }
        Dto.UserStoreDto[] Stores { get; set; }
    }

    public interface IStoreInfo
    {
        Guid StoreId { get; set; }
        StoreInfo StoreInfo { get; set; }
        ContactsInfo ContactsInfo { get; set; }
    }

    public interface IStoreUser
    {
        Guid StoreUserId { get; set; }
        StoreUserInfo StoreUserInfo { get; set; }
    }

    public interface IStoreUserEntity
    {
        Guid? StoreUserId { get; set; }
        StoreUserEntity StoreUserEntity { get; set; }
    }

    public interface IStorePart
    {
        Guid? StorePartId { get; set; }
        StorePartInfo StorePartInfo { get; set; }
    }
}
