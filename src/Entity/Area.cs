/*
 * Declares the IArea contract, a nullable area id with its StoreAreaInfo, plus the AreaType kinds.
 */
using System.ComponentModel.DataAnnotations;
using RALNOZA.Base.Client;

namespace RALNOZA.Store.Model.Entity
{
    public interface IArea
    {
        Guid? AreaId { get; set; }
        StoreAreaInfo AreaInfo { get; set; }
    }

    public enum AreaType
    {
        区域,
        门店
    }
}
