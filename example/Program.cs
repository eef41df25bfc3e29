// The caller's part, as the back end's service plays it: StoreDbContext built with options, a
// login and configuration. A SQLite file in the temp folder stands in for SQL Server.
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using RALNOZA.Store.Model;
using RALNOZA.Store.Service.Db;
using RALNOZA.Utils;

// Saves two stores of different suppliers, a recruiter and a sign-up through one StoreDbContext,
// then removes the sign-up and prints what plain and IgnoreQueryFilters queries see. Every step
// shares this one context and its change tracker, built from the options, the login and the
// configuration. The login's supplier and the OpenProvidersModel setting decide which stores the
// last line lists.
var path = Path.Combine(Path.GetTempPath(), "ralnoza-store-example.db");
// File.Delete does not throw when the file is absent, so each run starts with no database and
// EnsureCreated builds the schema anew.
File.Delete(path);
Guid supplier = Guid.NewGuid(), otherSupplier = Guid.NewGuid();
// An empty TenantId means all stores, so only the supplier limits what this context reads.
var login = new LoginUser { UserId = Guid.NewGuid(), ProvidersId = supplier, TenantId = Guid.Empty };
var configuration = new ConfigurationBuilder()
    .AddInMemoryCollection(new Dictionary<string, string> { ["OpenProvidersModel"] = "true" }).Build();
var options = new DbContextOptionsBuilder<StoreDbContext>().UseSqlite($"Data Source={path}").Options;

using var context = new StoreDbContext(options, login, configuration);
context.Database.EnsureCreated();
Console.WriteLine($"Database: {path} (SQLite in place of SQL Server)");

var ownStore = new StoreEntity { Id = Guid.NewGuid(), ProvidersId = supplier, StoreInfo = new StoreInfo { Name = "一号店" } };
var otherStore = new StoreEntity { Id = Guid.NewGuid(), ProvidersId = otherSupplier, StoreInfo = new StoreInfo { Name = "他家店" } };
var recruiter = new StoreUserEntity(ownStore.Id, new StoreUserInfo(Guid.NewGuid(), "", true, "李四", "13900000000")) { ProvidersId = supplier };
context.Stores.AddRange(ownStore, otherStore);
context.StoreUsers.Add(recruiter);
var signUp = new SignUpEntity
{
    OrderId = Guid.NewGuid(), CustomerId = Guid.NewGuid(), CustomerName = "厂A", Name = "张三", Phone = "13800000000",
    SignUpStore = ownStore.Id, Recruiter = recruiter.Id, ProvidersId = supplier,
    ReceiveStoreList = new[] { ownStore.Id, otherStore.Id },
};
context.SignUps.Add(signUp);
context.SaveChanges();
// ReceiveStores is the JSON text kept for ReceiveStoreList, here an array of both store ids.
Console.WriteLine($"Sign-up {signUp.Name} receive stores: {signUp.ReceiveStores}");
Console.WriteLine($"Sign-up created at {signUp.CreationTime:yyyy-MM-dd HH:mm:ss} by {signUp.CreatorId}");

// SignUpEntity is a FullEntity, so the save keeps the row and stamps IsDeleted, DeletionTime and
// DeleterId instead of deleting it.
context.SignUps.Remove(signUp);
context.SaveChanges();
// The context's filter hides the deleted row, so only IgnoreQueryFilters finds it.
var deleted = context.SignUps.IgnoreQueryFilters().Single(s => s.Id == signUp.Id);
Console.WriteLine($"After removing it: a query sees {context.SignUps.Count()} sign-ups, IgnoreQueryFilters sees {context.SignUps.IgnoreQueryFilters().Count()}");
Console.WriteLine($"Deleted sign-up: IsDeleted {deleted.IsDeleted}, DeletionTime {deleted.DeletionTime:yyyy-MM-dd HH:mm:ss}, by {deleted.DeleterId}");

Console.WriteLine($"Stores this supplier sees: {string.Join(", ", context.Stores.Select(s => s.StoreInfo.Name))} (of {context.Stores.IgnoreQueryFilters().Count()} stored)");
