/*
 * Stores a grade and its requirement text for one user inside owned GradeInfo. The attached User
 * is neither stored nor written to JSON.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using RALNOZA.Utils;
using RALNOZA.Base.Client;
using Newtonsoft.Json;

namespace RALNOZA.Store.Model.Entity;

[Table("StoreUserGrade")]
public class StoreUserGradeEntity: AlProvidersEntity
{
    public GradeInfo GradeInfo { get; set; }

}

[Owned]
public class GradeInfo: IUsers
{
    public Guid? UserId { get; set; }

    [ChangeTracking("等级")]
    public UserGrade Grade { get; set; }

    [ChangeTracking("嘉奖条件")]
    public string Require { get; set; }

    
    [NotMapped]
    [JsonIgnore]
    public UsersDto User { get; set; }
}
