/*
 * Store details returned to staff, with brand videos, pictures, contact, address, coordinates and
 * recruiters; StoreId is left out of JSON.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;

namespace RALNOZA.Store.Model.Dto
{
    public class StaffStoreInfoResponse : IStaffRecruiter
    {
        [JsonIgnore]
        public Guid StoreId { get; set; }
        public string[] BrandVideos { get; set; }

        public string[] StylePictures { get; set; }

        public string StoreName { get; set; }

        public string Phone { get; set; }

        public double? Distance { get; set; }

        public string DetailAddress { get; set; }
        public List<StaffRecruiterDto> RecruiterList { get; set; }
        /// <summary>
        /// Unit defaults to km and is serialized next to Distance, which is nullable.
        /// </summary>
        public string Unit { get; set; } = "km";
        public double? Latitude { get; set; }

        public double? Longitude { get; set; }
    }
}
