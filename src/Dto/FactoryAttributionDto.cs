/*
 * Describes one sign-up with its user, shop, order, customer, contract type and interview date;
 * ResponseDto pairs an ApiCode with a list of these entries.
 */
using System;
using System.Collections.Generic;
using RALNOZA.Utils;

namespace RALNOZA.Store.Model.Dto;

public class FactoryAttributionDto
{
    public Guid SignUpId { get; set; }

    public string UserName { get; set; }
    
    public string Name { get; set; }
    
    public string ShopName { get; set; }

    public Guid OrderId { get; set; }

    public Guid CustomerId { get; set; }

    public ContractType ContractType { get; set; }

    public DateTime InterviewDate { get; set; }
}

public class ResponseDto
{
    public ApiCode Code { get; set; }
    
    public List<FactoryAttributionDto> StoreUser { get; set; }
}
