/*
 * Base entity that adds the provider id matched by the providers filter.
 */
using RALNOZA.Utils;
using System;

namespace RALNOZA.Store.Model
{
    public class AlProvidersEntity : BaseEntity, IProviders
    {
        public Guid ProvidersId { get; set; }
    }
}
