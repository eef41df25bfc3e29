using System;

namespace RALNOZA.Base.Client
{
    /// <summary>
    /// Record of a platform user, with the user's details once loaded.
    /// </summary>
    public interface IUsers
    {
        Guid? UserId { get; set; }
        UsersDto User { get; set; }
    }

    public class UsersDto
    {
        public string PhoneNumber { get; set; }
        public string Surname { get; set; }
    }

    public interface IUserStatus
    {
        string Account { get; set; }
    }

    public interface ICity
    {
    }
}
