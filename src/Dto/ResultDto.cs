/*
 * Adds a name and a mobile number to the BaseEntity members.
 */
using RALNOZA.Utils;

namespace RALNOZA.Store.Model.Dto;

public class ResultDto : BaseEntity
{
    public string Name { get; set; }

    public string Mobile { get; set; }
}
