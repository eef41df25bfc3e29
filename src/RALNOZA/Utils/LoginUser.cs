using System;

namespace RALNOZA.Utils
{
    /// <summary>
    /// The signed-in user a context works for: its supplier, its store (empty for all stores) and
    /// its own id, which the save stamps record.
    /// </summary>
    public class LoginUser
    {
        public Guid UserId { get; set; }

        public Guid ProvidersId { get; set; }

        public Guid TenantId { get; set; }
    }
}
