/*
 * Combines an id card and a customer with an event type and a delivery type. Name, Sex and
 * CustomerName are read from Card and Customer, and those two objects are left out of JSON along
 * with CustomerId.
 */
using Newtonsoft.Json;
using RALNOZA.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RALNOZA.Store.Model.Dto;

public class PriceNameDto: BaseEntity,IIdCard, ICustomer
{

    /// <summary>
    /// Null until Card is set, and the same holds for Sex.
    /// </summary>
    public string Name => Card?.Name;

    public Gender? Sex => Card?.Gender;

    /// <summary>
    /// 身份证号
    /// </summary>
    public string IdCardNo { get; set; }

    [JsonIgnore]
    public Guid? CustomerId { get; set; }
    public string CustomerName => Customer?.Name;

    /// <summary>
    /// 事件
    /// </summary>
    public EventType EventType { get; set; }

    /// <summary>
    /// 发放方式
    /// </summary>
    public Delivery DeliveryType { get; set; }

    [JsonIgnore]
    public IdCard? Card { get; set; }
    [JsonIgnore]
    public CustomerDto Customer { get; set; }
}
