/*
 * Pairs one optional user id with an array of store ids.
 */
using System;

namespace RALNOZA.Store.Model.Dto
{
    public class StoreUserDto
    {
        public Guid[] StoreId { get; set; }
        public Guid? UserId { get; set; }
    }
}
