/*
 * Shared store-domain enums. Most number from zero, so a default value is their first member.
 */
namespace RALNOZA.Store.Model
{
    public enum NodeType
    {
        收证,
        到厂
    }

    public enum StoreStatus
    {
        正常,
        申请中,
        下线
    }

    /// <summary>
    /// StoreType has no members, so any value stored in it is only a bare number.
    /// </summary>
    public enum StoreType
    {
    }

    public enum StoreCnn
    {
        自建
    }

    public enum BusinessState
    {
        申请中
    }

    public enum StoreUserStatus
    {
        未绑定
    }

    public enum StorePartInfoType
    {
        部门,
        用户
    }

    public enum UserType
    {
        个人,
        企业,
    }


    public enum SignUpStatus
    {
        /// <summary>
        /// Starting at 1 makes 多人, 抢客 and 离职报备 equal 2, 3 and 4, and leaves default(SignUpStatus),
        /// which is 0, with no named member.
        /// </summary>
        成功 = 1,
        多人,
        抢客,
        离职报备
    }
    public enum RegisterFeedBack
    {
        未报到,
        已报到,
    }
    public enum ToFactoryFeedBack
    {
        未反馈,
        已反馈,
    }

    public enum InterviewFeedBack
    {
        未录取,
        已录取
    }
    public enum MaterialConfigStatus
    {
        无限制,
        可以领取多种
    }

    public enum EnabledType
    {
        启用,
        禁用,
    }
}
