/*
 * Contract for types holding an optional signup id, its SignUpEntity and an array of signups.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace RALNOZA.Store.Model
{
    public interface ISignUp
    {
        Guid? SignUpId { get; set; }
        SignUpEntity SignUp { get; set; }
        SignUpEntity[] SignUps { get; set; }
    }
}
