/*
 * Stores an area with owned StoreAreaInfo and a list of user ids kept as text in _UserIds.
 * Children and StoreMianUserDto are not stored and exist only in memory.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Entity
{
    [Table("StoreArea")]
    public class StoreAreaEntity: AlProvidersEntity
    {
        public StoreAreaInfo StoreAreaInfo { get; set; }

        [JsonIgnore]
        public string _UserIds { get; set; }

        /// <summary>
        /// Null is kept as an empty string rather than a serialized empty array. The getter calls
        /// ToObject on _UserIds without any null check.
        /// </summary>
        [NotMapped]
        public Guid[] UserIds { get => _UserIds.ToObject<Guid[]>(); set {
                if (value == null)
                {
                    this._UserIds = string.Empty;
                }
                else
                {
                    this._UserIds = value.ToJson();
                } 
            } }

        [NotMapped]
        public StoreMianUserDto[] StoreMianUserDto { get; set; }

        [NotMapped]
        public StoreAreaEntity[] Children { get; set; }
    }

    [Owned]
    public class StoreAreaInfo
    {
        public string Path { get; set; }
        public string Name { get; set; }
        public AreaType AreaType { get; set; }

        public Guid? StoreId { get; set; }

        /// <summary>
        /// Integer count of whole 5-character units in Path: length 10 gives 2, length 7 gives 1,
        /// and null gives 0.
        /// </summary>
        [NotMapped]
        public int PathLength => (Path?.Length ?? 0) / 5;

        [NotMapped]
        public string ParentName { get; set; }
    }
}
