/*
 * Bundles an ApiCode, pairs of recruiter and sign-up store names, one FactoryAttributionDto, and
 * areas that each list their recruiter stores.
 */
using System.Collections.Generic;

namespace RALNOZA.Store.Model.Dto;

public class ReceptionResponse
{
    public ApiCode Code { get; set; }

    public List<ShopModel> Details { get; set; }

    public FactoryAttributionDto CustomerInfo { get; set; }

    public List<RecruiterArea> Areas { get; set; }
}

public class ShopModel
{
    public string RecruiterName { get; set; }

    public string SignUpStore { get; set; }
}

public class RecruiterArea
{
    public string AreaName { get; set; }

    /// <summary>
    /// Stores are listed by name, not by id.
    /// </summary>
    public string[] RecruiterStores { get; set; }
}
