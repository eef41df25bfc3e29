namespace RALNOZA.Utils.Model
{
    /// <summary>
    /// One tag of a person: its type and its content, plain text or a JSON object.
    /// </summary>
    public class TagInfo
    {
        public TagType Type { get; set; }
        public object Content { get; set; }
    }

    public enum TagType
    {
        身份证状态,
        简历基本信息,
        报名次数,
        状态,
        报名失败原因b,
        在职人员编码,
        拒绝原因,
        入职失败原因
    }

    /// <summary>
    /// Tagged record keyed by a user key.
    /// </summary>
    public interface ITag
    {
        string TheUserId { get; set; }
        TagInfo[] Tags { get; set; }
    }

    /// <summary>
    /// Tagged record keyed by an ID card number.
    /// </summary>
    public interface ITagByIdCardNo
    {
        string IdCardNo { get; set; }
        TagInfo[] Tags { get; set; }
    }

    public class IdCardNoCustomer
    {
    }

    public class IdCardNoStatusDto
    {
    }
}
