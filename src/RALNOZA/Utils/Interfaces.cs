using System;
using System.Collections.Generic;

namespace RALNOZA.Utils
{
    /// <summary>
    /// User with an instant-messaging account.
    /// </summary>
    public interface IImUser
    {
        IMUserDto IMUser { get; set; }
        string UserName { get; set; }
    }

    /// <summary>
    /// Registration data of a user.
    /// </summary>
    public interface IRegistryUser
    {
        string Password { get; set; }
        string Name { get; set; }
        string Mobile { get; set; }
        string Avatar { get; set; }
        Guid? UserId { get; set; }
    }

    /// <summary>
    /// Record keyed by an ID card number, with the card's details once loaded.
    /// </summary>
    public interface IIdCard
    {
        string IdCardNo { get; set; }
        IdCard Card { get; set; }
    }

    /// <summary>
    /// Record of a customer (factory), with the customer's details once loaded.
    /// </summary>
    public interface ICustomer
    {
        Guid? CustomerId { get; set; }
        CustomerDto Customer { get; set; }
    }

    public interface IEvent
    {
        EmployeeEvent[] Events { get; set; }
    }

    public interface IDataChangeLogs
    {
        string DataId { get; set; }
        DataChangeLogsEntity[] DataChangeLogs { get; set; }
    }

    public interface IOrder
    {
        Guid? OrderId { get; set; }
        OrderDto Order { get; set; }
    }

    public interface IJob
    {
        string JobName { get; set; }
    }

    public interface IStaffRecruiter
    {
        Guid StoreId { get; set; }
        List<StaffRecruiterDto> RecruiterList { get; set; }
    }
}
