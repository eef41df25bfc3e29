/*
 * Enumerates API result codes with explicit integer values, so casting gives fixed numbers.
 */
namespace RALNOZA.Store.Model.Dto
{
    public enum ApiCode
    {
        成功=200,
        未报名=403,
        选择门店归属=405,
        选择订单归属=406,
        抢客=407
    }
}
