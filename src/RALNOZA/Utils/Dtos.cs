/*
 * Plain data classes carried by the interfaces and DTOs: five declare no members, IdCard holds a
 * person's name, Gender and nation, and CustomerDto a customer's name.
 */
namespace RALNOZA.Utils
{
    public class IMUserDto
    {
    }

    /// <summary>
    /// Details read from an ID card.
    /// </summary>
    public class IdCard
    {
        public string Name { get; set; }
        public Gender Gender { get; set; }
        public string NationName { get; set; }
    }

    public class CustomerDto
    {
        public string Name { get; set; }
    }

    public class EmployeeEvent
    {
    }

    public class DataChangeLogsEntity
    {
    }

    public class OrderDto
    {
    }

    public class StaffRecruiterDto
    {
    }
}
