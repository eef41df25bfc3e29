/*
 * Status and rule enums for material handling. None set explicit values, so a default-initialized
 * field takes each enum's first member.
 */
namespace RALNOZA.Store.Model.Entity
{
    public enum LimitNumber
    {
        无限制,
        数量限制
    }

    public enum MaterialRules
    {
        只能领取一次,
        天数限制
    }

    public enum MaterialStatus
    {
        启用,
        禁用
    }

    public enum ReceiveStatus
    {
        待核销,
        已领取,
        已驳回
    }

    public enum OnlineLimit
    {
        无限制,
        限制,
    }

    public enum ConfigTypeEnum
    {
        月份,
        天数,
        小时
    }
}
