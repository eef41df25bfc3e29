/*
 * Links a user to a store, holding the store's details and an IsMain flag.
 */
using Newtonsoft.Json;

namespace RALNOZA.Store.Model.Dto
{
    public class UserStoreDto
    {
        public StoreInfo StoreInfo { get; set; }
        public Guid StoreId { get; set; }
        public Guid UserId { get; set; }
        public bool IsMain { get; set; }
    }
}
