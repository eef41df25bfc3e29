/*
 * Joins one user, one store and a contact record. Name and Phone come from User and StoreName
 * comes from StoreInfo, so all three are null until those objects are attached.
 */
using Newtonsoft.Json;
using RALNOZA.Base.Client;
using RALNOZA.Store.Model.Entity;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Dto
{
    public class StoreUserUniqueDto : BaseEntity,  IStoreInfo, IUsers
    {
        public Guid? UserId { get; set; }

        public string Name => User?.Surname;

        /// <summary>
        /// Mobile is stored on this object, separately from the Phone that is read from User.
        /// </summary>
        public string Mobile { get; set; }

        public Guid StoreId { get; set; }

        public string StoreName => this.StoreInfo?.Name;

        public string Phone => User?.PhoneNumber;


        [JsonIgnore]
        public StoreInfo StoreInfo { get; set; }

        [JsonIgnore]
        public ContactsInfo ContactsInfo { get; set; }

        [JsonIgnore]
        public UsersDto User { get; set; }
    }
}
