/*
 * Holds a name, id card number, phone and customer as plain strings.
 */
namespace RALNOZA.Store.Model.Dto;

public class PrintModel
{
    public string Name { get; set; }
    public string IdCardNo { get; set; }

    public string Phone { get; set; }

    public string Customer { get; set; }
}
