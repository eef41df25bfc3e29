/*
 * Holds an optional user id and a UsersDto.
 */
using RALNOZA.Base.Client;
using System;

namespace RALNOZA.Store.Model.Entity
{
    public class StoreMianUserDto : IUsers
    {
        public Guid? UserId { get; set; }

        public UsersDto User { get; set; }
    }
}
