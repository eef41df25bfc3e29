/*
 * Enums of the store model; tests use Gender for IdCard and BelongStatus for sign-ups.
 */
namespace RALNOZA.Utils
{
    public enum Gender
    {
        男,
        女
    }

    public enum EventType
    {
    }

    public enum Delivery
    {
        公司输送,
        空降
    }

    public enum ContractType
    {
        派遣
    }

    public enum BelongStatus
    {
        待确认,
        已归属,
        无效
    }
}
