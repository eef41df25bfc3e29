/*
 * Runs StoreDbContext against SQLite in memory, built as a caller builds it, and checks the
 * mapping, the save stamps, logical deletion, the supplier and store filters, the material
 * migration and the debug logging. Each test gets a new instance, so the constructor opens a fresh
 * in-memory database and creates its schema; every context in a test then shares that connection.
 * Rows are written through one context and read through a new one, so the reads come from the
 * database and not from the tracker.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Configuration;
using RALNOZA.Store.Model;
using RALNOZA.Store.Model.Entity;
using RALNOZA.Store.Service.Db;
using RALNOZA.Utils;

namespace RALNOZA.Store.Tests;

/// <summary>
/// StoreDbContext on SQLite in memory, built as a caller builds it: options, a login and settings.
/// </summary>
public sealed class StoreDbContextTests : IDisposable
{
    private static readonly Guid SupplierA = Guid.NewGuid(), SupplierB = Guid.NewGuid();
    /// <summary>
    /// An in-memory SQLite database lives only while its connection is open, so every context here
    /// uses this connection rather than its own.
    /// </summary>
    private readonly SqliteConnection connection = new("DataSource=:memory:");

    public StoreDbContextTests()
    {
        // Opened here and held for the whole test; if it closed between contexts the database and
        // its tables would be lost.
        connection.Open();
        // A default LoginUser has an empty supplier, store and user, so this context sees and
        // writes all rows.
        using var context = Context(new LoginUser());
        context.Database.EnsureCreated();
    }

    /// <summary>
    /// Closing the connection drops the in-memory database.
    /// </summary>
    public void Dispose() => connection.Dispose();

    /// <summary>
    /// A context over the shared connection; isolate gives it a model of its own, as EF caches the
    /// model, and with it the supplier filter, per context type.
    /// </summary>
    private StoreDbContext Context(LoginUser user, string openProvidersModel = null, bool isolate = false)
    {
        var builder = new DbContextOptionsBuilder<StoreDbContext>().UseSqlite(connection);
        if (isolate) builder.EnableServiceProviderCaching(false);
        var settings = new Dictionary<string, string>();
        // Leaving the key out is the unset case that the null test row relies on.
        if (openProvidersModel != null) settings["OpenProvidersModel"] = openProvidersModel;
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(settings).Build();
        return new StoreDbContext(builder.Options, user, configuration);
    }

    /// <summary>
    /// The supplier defaults to the empty id unless a test passes one.
    /// </summary>
    private static SignUpEntity SignUp(Guid store, Guid supplier = default) => new()
    {
        OrderId = Guid.NewGuid(), CustomerName = "厂A", Name = "张三", Phone = "13800000000",
        SignUpStore = store, Recruiter = Guid.NewGuid(), ProvidersId = supplier,
    };

    private static StoreUserEntity StoreUser(Guid store) =>
        new(store, new StoreUserInfo(Guid.NewGuid(), "备注", true, "李四", "13900000000"));

    private List<string> Columns(StoreDbContext context, string table) =>
        context.Database.SqlQueryRaw<string>("SELECT name AS Value FROM pragma_table_info({0})", table).ToList();

    [Fact]
    public void Model_maps_every_set_and_keeps_owned_parts_in_their_owners_row()
    {
        var storeId = Guid.NewGuid();
        using (var context = Context(new LoginUser()))
        {
            context.Stores.Add(new StoreEntity
            {
                Id = storeId,
                StoreInfo = new StoreInfo { Name = "一号店", Distance = 3, AreaInfo = new StoreAreaInfo() },
                ContactsInfo = new ContactsInfo { ContactsName = "王五", ContactsMobile = "13700000000" },
                FinanceInfo = new FinanceInfo { BankCard = "6222" },
                CompanyInfo = new CompanyInfo { FullName = "某公司" },
            });
            context.StoreUsers.Add(StoreUser(storeId));
            context.SaveChanges();
        }

        using var read = Context(new LoginUser());
        // Enumerates every DbSet property by reflection, so a set whose table or mapping does not
        // match the created schema makes its query fail here.
        foreach (var set in typeof(StoreDbContext).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
            Assert.NotNull(((IEnumerable<object>)set.GetValue(read)).ToList());

        var store = read.Stores.Single();
        Assert.Equal(("一号店", "王五", "6222", "某公司"), (store.StoreInfo.Name, store.ContactsInfo.ContactsName, store.FinanceInfo.BankCard, store.CompanyInfo.FullName));
        // Distance was set to 3 but comes back null, because it has no column, as the check below
        // shows.
        Assert.Null(store.StoreInfo.Distance);
        var user = read.StoreUsers.Single();
        Assert.Equal(("李四", storeId), (user.StoreUserInfo.Name, user.StoreId));

        var storeColumns = Columns(read, "Store");
        // Owned parts are flattened into their owner's row as prefix and underscore, as in
        // CompanyInfo_FullName.
        Assert.Contains("CompanyInfo_FullName", storeColumns);
        // Navigations, the nested area and derived members must not end any column name.
        Assert.DoesNotContain(storeColumns, c => new[] { "StoreUsers", "AreaInfo", "Distance", "Unit", "StatusStr" }.Any(c.EndsWith));
        var userColumns = Columns(read, "StoreUser");
        Assert.Contains("StoreUserInfo_Name", userColumns);
        // The store navigation, the part, the IM user and the user name must not appear in any
        // StoreUser column.
        Assert.DoesNotContain(userColumns, c => new[] { "_Store", "Path", "StorePartId", "StorePartInfo", "IMUser", "UserName" }.Any(c.Contains));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task Save_stamps_creation_and_modification_with_the_login(bool async)
    {
        var login = new LoginUser { UserId = Guid.NewGuid() };
        using var context = Context(login);
        // The same steps run through SaveChanges and SaveChangesAsync, the synchronous one wrapped
        // in a finished task.
        Func<Task> save = async ? () => context.SaveChangesAsync() : () => Task.FromResult(context.SaveChanges());
        var signUp = SignUp(Guid.NewGuid());
        var before = DateTime.Now;

        context.SignUps.Add(signUp);
        await save();
        Assert.Equal(login.UserId, signUp.CreatorId);
        Assert.InRange(signUp.CreationTime.Value, before, DateTime.Now);
        // The first save handles an Added entry, so only the creation stamps are set.
        Assert.Null(signUp.LastModificationTime);

        signUp.Name = "张三丰";
        await save();
        Assert.Equal(login.UserId, signUp.LastModifierId);
        // Changing a property makes the entry Modified on the next save, so its modification time
        // falls between creation and now.
        Assert.InRange(signUp.LastModificationTime.Value, signUp.CreationTime.Value, DateTime.Now);
    }

    [Fact]
    public void Remove_deletes_a_full_entity_logically_and_a_base_entity_for_real()
    {
        var login = new LoginUser { UserId = Guid.NewGuid() };
        var store = Guid.NewGuid();
        using (var context = Context(login))
        {
            context.SignUps.AddRange(SignUp(store), SignUp(store));
            // One sign-up has IsDeleted false and the other null; the false one is the one left
            // after the removal.
            context.SignUps.Local.First().IsDeleted = false;
            context.StoreUsers.Add(StoreUser(store));
            context.Stores.Add(new StoreEntity { StoreInfo = new StoreInfo { Name = "店" } });
            context.SaveChanges();
            // The sign-up and the store user are removed through the tracker; the assertions below
            // expect both rows kept and hidden, while the store's row is gone for good.
            context.Remove(context.SignUps.Local.Last());
            context.Remove(context.StoreUsers.Local.Single());
            context.Remove(context.Stores.Local.Single());
            context.SaveChanges();
        }

        using var read = Context(login);
        Assert.Single(read.SignUps);
        var deleted = read.SignUps.IgnoreQueryFilters().Single(s => s.IsDeleted == true);
        Assert.Equal(login.UserId, deleted.DeleterId);
        Assert.NotNull(deleted.DeletionTime);
        Assert.Empty(read.StoreUsers);
        // The owned info is read back whole, because the owned entries are turned back to Modified
        // along with their owner rather than deleted.
        Assert.Equal("李四", read.StoreUsers.IgnoreQueryFilters().Single().StoreUserInfo.Name);
        Assert.Empty(read.Stores.IgnoreQueryFilters());
    }

    [Theory]
    [InlineData("true", 1)]
    [InlineData(null, 2)]
    public void Supplier_filter_applies_only_when_OpenProvidersModel_is_set(string setting, int seen)
    {
        // Each context gets its own model, since the model, and the supplier filter in it, is
        // cached per context type; the writer has no supplier and no setting, so it writes both
        // rows.
        using (var context = Context(new LoginUser(), isolate: true))
        {
            context.Stores.AddRange(new StoreEntity { ProvidersId = SupplierA, StoreInfo = new StoreInfo { Name = "A" } },
                                    new StoreEntity { ProvidersId = SupplierB, StoreInfo = new StoreInfo { Name = "B" } });
            context.SignUps.AddRange(SignUp(Guid.NewGuid(), SupplierA), SignUp(Guid.NewGuid(), SupplierB));
            context.SaveChanges();
        }

        // Reading as SupplierA, "true" limits each set to SupplierA's row, 1 of 2, while no
        // setting shows both.
        using var read = Context(new LoginUser { ProvidersId = SupplierA }, setting, isolate: true);
        Assert.Equal(seen, read.Stores.Count());
        Assert.Equal(seen, read.SignUps.Count());
        // Whichever case applies, SupplierA's store is always among those seen.
        Assert.Contains(read.Stores, s => s.StoreInfo.Name == "A");
    }

    [Fact]
    public void Store_filter_limits_a_tenant_to_its_store_and_an_empty_tenant_sees_all()
    {
        Guid mine = Guid.NewGuid(), other = Guid.NewGuid();
        using (var context = Context(new LoginUser()))
        {
            context.SignUps.AddRange(SignUp(mine), SignUp(other));
            context.StoreUsers.AddRange(StoreUser(mine), StoreUser(other));
            context.StoreParts.AddRange(new StorePartEntity { StoreId = mine, PartInfo = new StorePartInfo { Path = "00001" } },
                                        new StorePartEntity { StoreId = other, PartInfo = new StorePartInfo { Path = "00002" } });
            context.SaveChanges();
        }

        // An empty TenantId sees both stores' rows in each of the three sets.
        using var all = Context(new LoginUser());
        Assert.Equal((2, 2, 2), (all.SignUps.Count(), all.StoreUsers.Count(), all.StoreParts.Count()));
        // TenantId limits each set to rows of that store; a sign-up is matched on its SignUpStore.
        using var tenant = Context(new LoginUser { TenantId = mine });
        Assert.Equal(mine, tenant.SignUps.Single().SignUpStore);
        Assert.Equal(mine, tenant.StoreUsers.Single().StoreId);
        Assert.Equal(mine, tenant.StoreParts.Single().StoreId);
    }

    [Fact]
    public void Migration_adds_five_nullable_material_columns_and_its_down_script_drops_them()
    {
        // A separate in-memory connection, with no schema created by EnsureCreated, so the
        // migrations run from scratch; the pending model changes warning is ignored so Migrate is
        // not stopped by it.
        var options = new DbContextOptionsBuilder<StoreDbContext>().UseSqlite(new SqliteConnection("DataSource=:memory:"))
            .ConfigureWarnings(w => w.Ignore(RelationalEventId.PendingModelChangesWarning)).Options;
        using (var context = new StoreDbContext(options, new LoginUser(), new ConfigurationBuilder().Build()))
        {
            // Opening the connection by hand keeps it open across the commands below; otherwise EF
            // would close it after each one and the in-memory database would be lost.
            context.Database.OpenConnection();
            // A Materials table with one row already present means the migration must add its
            // columns to existing data.
            context.Database.ExecuteSqlRaw("CREATE TABLE Materials (Id TEXT NOT NULL PRIMARY KEY, MaterialInfo_Name TEXT)");
            context.Database.ExecuteSqlRaw("INSERT INTO Materials (Id, MaterialInfo_Name) VALUES ({0}, {1})", Guid.NewGuid(), "礼品");
            context.Database.Migrate();
            using var command = context.Database.GetDbConnection().CreateCommand();
            command.CommandText = "SELECT * FROM Materials";
            using var reader = command.ExecuteReader();
            Assert.True(reader.Read());
            // Each of the five added columns reads DBNull for the existing row, so all of them are
            // nullable.
            Assert.All(new[] { "Limit", "LimitCount", "MaterialRules", "Poster", "RulesDay" }, c => Assert.IsType<DBNull>(reader["MaterialInfo_" + c]));
        }

        // SQL Server options only to generate scripts; GenerateScript works from the migrations
        // and opens no connection.
        var sqlServer = new DbContextOptionsBuilder<StoreDbContext>().UseSqlServer("Server=localhost;Database=Store").Options;
        using var server = new StoreDbContext(sqlServer, new LoginUser(), new ConfigurationBuilder().Build());
        var migrator = server.GetService<IMigrator>();
        // The script up to this migration must add Poster as nvarchar(128) NULL.
        var up = migrator.GenerateScript(toMigration: "20211208030714_AddMaterialInfoColumns2");
        Assert.Contains("ALTER TABLE [Materials] ADD [MaterialInfo_Poster] nvarchar(128) NULL", up);
        var down = migrator.GenerateScript("20211208030714_AddMaterialInfoColumns2", Migration.InitialDatabase);
        // Splitting on the phrase gives one more piece than its occurrences, so 6 pieces means 5
        // dropped columns.
        Assert.Equal(5, down.Split("DROP COLUMN").Length - 1);
    }

    [Fact]
    public void Outside_production_the_context_logs_to_the_debug_factory()
    {
        // The variable is process-wide, so its previous value is kept and restored in finally for
        // the tests that run afterwards.
        var previous = Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
        try
        {
            Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "Development");
            using var development = Context(new LoginUser());
            // Outside Production the options carry the very same shared debug factory instance.
            Assert.Same(DbLoggerFactory.DebugLogFactory, development.GetService<IDbContextOptions>().FindExtension<CoreOptionsExtension>().LoggerFactory);
            Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "Production");
            using var production = Context(new LoginUser());
            // Under Production no logger factory is set on the options.
            Assert.Null(production.GetService<IDbContextOptions>().FindExtension<CoreOptionsExtension>().LoggerFactory);
        }
        finally
        {
            // Restoring a null value removes the variable again.
            Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", previous);
        }
    }
}
