/*
 * Checks the rules the entities and DTOs compute in their own getters and setters, without any
 * database. Sign-ups store their receive stores as JSON and derive their area, names and
 * usefulness; materials clamp their stock; list types build entries from stored ids and name only
 * resolved ones; tag holders read views from typed tags; and DTO JSON swaps source members for
 * derived names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RALNOZA.Base.Client;
using RALNOZA.Store.Model;
using RALNOZA.Store.Model.Dto;
using RALNOZA.Store.Model.Entity;
using RALNOZA.Utils;
using RALNOZA.Utils.Model;

namespace RALNOZA.Store.Tests;

/// <summary>
/// The rules the entities and DTOs carry in their own members.
/// </summary>
public class EntityRulesTests
{
    /// <summary>
    /// Fresh ids on each run; the tests compare only by identity and order, never by value.
    /// </summary>
    private static readonly Guid A = Guid.NewGuid(), B = Guid.NewGuid();

    [Fact]
    public void SignUp_keeps_receive_stores_as_json_and_follows_its_store_and_recruiter()
    {
        Guid store = Guid.NewGuid(), recruiter = Guid.NewGuid();
        var signUp = new SignUpEntity { ReceiveStoreList = new[] { A, B }, SignUpStore = store, Recruiter = recruiter };

        // The setter writes the ids as a JSON array of strings, and the getter reads them back in
        // the same order.
        Assert.Equal($"[\"{A}\",\"{B}\"]", signUp.ReceiveStores);
        Assert.Equal(new[] { A, B }, signUp.ReceiveStoreList);
        // IsArea is true while a receive list is present and turns false once it is cleared.
        Assert.True(signUp.IsArea);
        // ReceiveStoreInfoList has one entry per receive id, and ReceiveStoreName names only the
        // entries whose StoreInfo is set, so one name comes back for two ids.
        signUp.ReceiveStoreInfoList[1].StoreInfo = new StoreInfo { Name = "二号店" };
        Assert.Equal(new[] { "二号店" }, signUp.ReceiveStoreName);
        // StoreId and StoreUserId read SignUpStore and Recruiter, so assigning them leaves the
        // read values unchanged.
        signUp.StoreId = signUp.StoreUserId = Guid.NewGuid();
        Assert.Equal((store, recruiter), (signUp.StoreId, signUp.StoreUserId));

        // Clearing the list stores empty text, which reads back as null, not an empty array.
        signUp.ReceiveStoreList = null;
        Assert.Equal("", signUp.ReceiveStores);
        Assert.Null(signUp.ReceiveStoreList);
        Assert.False(signUp.IsArea);
        Assert.Null(new SignUpEntity().ReceiveStoreName);
    }

    [Theory]
    [InlineData(null, BelongStatus.已归属, true, 0)]
    [InlineData(90, BelongStatus.已归属, true, 90)]
    [InlineData(90, BelongStatus.无效, false, 90)]
    [InlineData(-90, BelongStatus.已归属, false, 0)]
    public void SignUp_is_useless_once_refunded_or_invalid_and_counts_down_to_the_refund(int? refundInSeconds, BelongStatus belong, bool useless, int seconds)
    {
        // A null refund time stays null; otherwise it lies the given seconds from now, past when
        // negative.
        var signUp = new SignUpEntity { Belong = belong, RefundTime = refundInSeconds == null ? null : DateTime.Now.AddSeconds(refundInSeconds.Value) };

        // The rows expect IsUseless true for 已归属 with no refund time or a future one, and false
        // for 无效 or a refund time already past.
        Assert.Equal(useless, signUp.IsUseless);
        // TimeNumber counts the seconds left to the refund, floored at 0; the range allows one
        // second to pass between building the entity and reading it, so 90 accepts 89 or 90.
        Assert.InRange(signUp.TimeNumber, Math.Max(0, seconds - 1), seconds);
    }

    [Theory]
    [InlineData(10, 12, LimitNumber.无限制, 0, 0, 0)]
    [InlineData(10, 4, LimitNumber.无限制, 2, 6, 6)]
    [InlineData(10, 4, LimitNumber.数量限制, 2, 6, 2)]
    [InlineData(10, 7, LimitNumber.数量限制, 5, 3, 3)]
    public void Material_offers_its_stock_within_the_limit(int total, int sent, LimitNumber limit, int limitCount, int surplus, int receive)
    {
        // Surplus is Total minus SendTheNumber, floored at 0: 10 less 12 gives 0, not -2.
        // ReceiveNumber is the surplus when unlimited, else the smaller of surplus and LimitCount:
        // 6 against 2 gives 2, 3 against 5 gives 3.
        var material = new MaterialsEntity { MaterialInfo = new MaterialInfo { Total = total, SendTheNumber = sent, Limit = limit, LimitCount = limitCount } };

        Assert.Equal((surplus, receive), (material.SurplusNumber, material.ReceiveNumber));
    }

    [Fact]
    public void MaterialReceive_stores_sign_up_ids_and_reads_its_status_tag()
    {
        // Unlike the sign-up's receive list, a null id list is stored as "[]" and reads back as
        // empty rather than null.
        var receive = new MaterialReceiveEntity { SignUpIds = null };
        Assert.Equal("[]", receive._SignUpIds);
        Assert.Empty(receive.SignUpIds);
        receive.SignUpIds = new[] { A };
        Assert.Equal(new[] { A }, receive.SignUpIds);

        Assert.Null(receive.Status);
        // Status reads only the 身份证状态 tag; a tag of any other type leaves it null.
        receive.Tags = new[] { new TagInfo { Type = TagType.报名次数, Content = "{}" } };
        Assert.Null(receive.Status);
        receive.Tags = new[] { new TagInfo { Type = TagType.身份证状态, Content = "{}" } };
        Assert.NotNull(receive.Status);
    }

    [Fact]
    public void User_lists_are_built_from_their_ids_and_name_only_resolved_users()
    {
        var area = new AreaInfo { UserIdList = new[] { A, B } };
        Assert.Equal(new Guid?[] { A, B }, area.UsersList.Select(u => u.UserId));
        // UsersList holds one entry per id in order, but UsersName joins only the surnames of
        // entries whose User is loaded, with a comma.
        Assert.Equal("", area.UsersName);
        area.UsersList[0].User = new UsersDto { Surname = "甲" };
        area.UsersList[1].User = new UsersDto { Surname = "乙" };
        Assert.Equal("甲,乙", area.UsersName);
        area.UserIdList = null;
        Assert.Equal("", area.UserIds);
        Assert.Null(area.UserIdList);

        var part = new StorePartInfo { StoreUserIds = new[] { A, B }, Path = "0000100002" };
        // With ids but nothing resolved the name list is empty, while with no ids at all it is
        // null.
        Assert.Empty(part.StoreUserName);
        part.StoreUserList[0].StoreUserEntity = new StoreUserEntity(A, new StoreUserInfo { Name = "丙" });
        Assert.Equal(new[] { "丙" }, part.StoreUserName);
        Assert.Null(new StorePartInfo().StoreUserName);
        // StorePartInfo expects the path's length in characters, 10 here, and a null path
        // serialises as 0.
        Assert.Equal(10, part.PathLength);
        Assert.Contains("\"PathLength\":0", JsonConvert.SerializeObject(new StorePartInfo()));

        var storeArea = new StoreAreaEntity { UserIds = new[] { A }, StoreAreaInfo = new StoreAreaInfo { Path = "000010000200003" } };
        Assert.Equal(new[] { A }, storeArea.UserIds);
        // StoreAreaInfo expects 3 for its 15-character path, and 0 when no path is set.
        Assert.Equal(3, storeArea.StoreAreaInfo.PathLength);
        Assert.Equal(0, new StoreAreaInfo().PathLength);
        storeArea.UserIds = null;
        // A null user list is stored as empty text and reads back as null.
        Assert.Equal("", storeArea._UserIds);
        Assert.Null(storeArea.UserIds);
    }

    [Fact]
    public void IdCardNoUser_reads_its_views_from_the_tags()
    {
        var person = new IdCardNoUserEntity { DeletionTime = DateTime.Today };
        // With no tags SignUpCount reads as a single space and the other views as null; DelTime
        // mirrors DeletionTime.
        Assert.Equal((" ", null, null, null), (person.SignUpCount, person.Msg, person.IdCardNoCustomer, person.Status));
        Assert.Empty(person.TagDto);
        Assert.Equal(DateTime.Today, person.DelTime);

        person.Tags = new[]
        {
            new TagInfo { Type = TagType.报名次数, Content = 3 },
            new TagInfo { Type = TagType.报名失败原因b, Content = "年龄不符" },
            new TagInfo { Type = TagType.在职人员编码, Content = "E01" },
            new TagInfo { Type = TagType.拒绝原因, Content = "不合适" },
            new TagInfo { Type = TagType.入职失败原因, Content = "体检" },
            new TagInfo { Type = TagType.简历基本信息, Content = new { Name = "张三" } },
        };
        // Tag contents come back as text, so the number 3 reads as "3".
        Assert.Equal(("3", "年龄不符", "E01"), (person.SignUpCount, person.Msg, person.OnTheJobNumber));
        // TagDto keeps only the 拒绝原因 and 入职失败原因 tags, in tag order, as type and content.
        Assert.Equal(new[] { (TagType.拒绝原因, "不合适"), (TagType.入职失败原因, "体检") }, person.TagDto.Select(t => (t.TagType, t.Name)));
        // The customer view is read from the 简历基本信息 object, and Status stays null with no 身份证状态
        // tag.
        Assert.NotNull(person.IdCardNoCustomer);
        Assert.Null(person.Status);
    }

    [Fact]
    public void StoreUser_account_and_user_id_read_through_to_user_and_info()
    {
        var storeUser = new StoreUserEntity { Account = "13800000000" };
        // Setting Account writes through to User.PhoneNumber.
        Assert.Equal("13800000000", storeUser.User.PhoneNumber);
        Assert.Null(storeUser.UserId);
        storeUser.StoreUserInfo = new StoreUserInfo { UserId = A };
        // UserId reads from StoreUserInfo, so assigning B still reads A; with no StoreUserInfo it
        // reads null.
        storeUser.UserId = B;
        Assert.Equal(A, storeUser.UserId);

        var store = new StoreInfo();
        Assert.Null(store.UserId);
        store.ClosureUser = B;
        // StoreInfo.UserId reads ClosureUser, null until that is set.
        Assert.Equal(B, store.UserId);
    }

    [Fact]
    public void Dispute_sides_list_the_sign_ups_receive_stores()
    {
        var after = new After();
        // ReceptionStore is empty without a sign-up and otherwise lists one entry per receive
        // store id, in order.
        Assert.Empty(after.ReceptionStore);
        after.SignUp = new SignUpEntity { ReceiveStoreList = new[] { A, B } };
        Assert.Equal(new[] { A, B }, after.ReceptionStore.Select(s => s.StoreId));

        var before = new Before { SignUp = new SignUpEntity { ReceiveStoreList = new[] { B } } };
        Assert.Equal(new[] { B }, before.ReceptionStore.Select(s => s.StoreId));
        // A sign-up with no receive list gives an empty list, not null.
        Assert.Empty(new Before { SignUp = new SignUpEntity() }.ReceptionStore);
    }

    [Fact]
    public void Dto_json_leaves_ignored_members_out_and_reads_names_through()
    {
        var card = new IdCard { Name = "张三", Gender = Gender.女, NationName = "汉族" };
        var price = JObject.Parse(JsonConvert.SerializeObject(new PriceNameDto { CustomerId = A, Card = card, Customer = new CustomerDto { Name = "厂A" } }));
        // Name comes from the card, CustomerName from the customer, and Sex is the Gender as its
        // number.
        Assert.Equal(("张三", "厂A", (int)Gender.女), ((string)price["Name"], (string)price["CustomerName"], (int)price["Sex"]));
        // The source members feeding those names stay out of the JSON.
        Assert.False(price.ContainsKey("CustomerId") || price.ContainsKey("Card") || price.ContainsKey("Customer"));

        var feedBack = JObject.Parse(JsonConvert.SerializeObject(new SignUpFeedBackDto { Id = A, Card = card }));
        // NationName is read through from the card while Id and Card are left out.
        Assert.Equal("汉族", (string)feedBack["NationName"]);
        Assert.False(feedBack.ContainsKey("Id") || feedBack.ContainsKey("Card"));
    }
}
