/*
 * Entity Framework Core context for the store data, built per request with the current LoginUser
 * and the configuration. OnModelCreating adds row filters by interface: soft delete for
 * FullEntity, provider for IProviders and store for IStore, so every query on such a type is
 * narrowed automatically. Both SaveChanges overrides pass all tracked entries and the same
 * LoginUser to EntityLateStage.LateStage before the base save. The owned-type blocks keep
 * display-only members out of the schema.
 */
using System;
using Microsoft.EntityFrameworkCore;
using RALNOZA.Utils;
using Microsoft.Extensions.Configuration;
using RALNOZA.Store.Model.Entity;
using RALNOZA.Store.Model;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace RALNOZA.Store.Service.Db
{
    public class StoreDbContext : DbContext
    {
        /// <summary>
        /// The provider and store filters read ProvidersId and TenantId from this field each time a
        /// query runs, because EF Core parameterizes context members used in filters.
        /// </summary>
        private readonly LoginUser loginUser;

        /// <summary>
        /// EF Core builds the model once per context type and caches it, so the value seen by the
        /// first instance decides whether the provider filter exists at all.
        /// </summary>
        private readonly bool openProvidersModel;

        /// <summary>
        /// Leaves loginUser null and the providers flag false.
        /// </summary>
        public StoreDbContext()
        {

        }

        public StoreDbContext(DbContextOptions<StoreDbContext> options, LoginUser loginUser, IConfiguration configuration)
                  : base(options)
        {
            this.loginUser = loginUser;
            openProvidersModel = configuration.GetValue<bool>("OpenProvidersModel");
        }

        public virtual DbSet<UserEntity> Users { get; set; }

        public virtual DbSet<MaterialsEntity> Materials { get; set; }

        public virtual DbSet<MaterialReceiveEntity> MaterialReceive { get; set; }

        public virtual DbSet<MaterialJoinReceiveEntity> MaterialJoinReceives { get; set; }

        public virtual DbSet<StoreEntity> Stores { get; set; }

        public virtual DbSet<SupplierFeeEntity> SupplierFees { get; set; }

        public virtual DbSet<SupplierCustomerConfigEntity> SupplierCustomerConfigs { get; set; }

        public virtual DbSet<StoreUserEntity> StoreUsers { get; set; }

        public virtual DbSet<StoreAreaEntity> StoreAreas { get; set; }

        /// <summary>
        /// 门店分部
        /// </summary>
        public virtual DbSet<StorePartEntity> StoreParts { get; set; }


        public virtual DbSet<SignUpEntity> SignUps { get; set; }

        /// <summary>
        /// 区域设置
        /// </summary>
        public virtual DbSet<AreaEntity> Areas { get; set; }

        /// <summary>
        /// 到厂反馈
        /// </summary>
        public virtual DbSet<FeedBackEntity> FeedBacks { get; set; }

        public virtual DbSet<UserGroupEntity> UserGroup { get; set; }

        public virtual DbSet<UserGroupStoreEntity> UserGroupStore { get; set; }

        public virtual DbSet<RobberEntity> Robbers { get; set; }

        public virtual DbSet<StoreUserGradeEntity> StoreUserGrade { get; set; }

        /// <summary>
        /// 用户门店权重设置
        /// </summary>
        public virtual DbSet<StoreWeightEntity> StoreWeight { get; set; }

        /// <summary>
        /// 组合类剔除表
        /// </summary>
        public virtual DbSet<UserGroupDropEntity> UserGroupDrop { get; set; }


        public virtual DbSet<IdCardNoUserEntity> IdCardNoUsers { get; set; }

        /// <summary>
        /// 渠道
        /// </summary>
        public virtual DbSet<ChannelEntity> ChannelEntitys { get; set; }

        /// <summary>
        /// 测试
        /// </summary>
        public virtual DbSet<TestEntity> TestEntitys { get; set; }


        /// <summary>
        /// SaveChangesAsync(CancellationToken) also lands here. LateStage runs before the base
        /// save, so anything it changes on the entries is written in the same save.
        /// </summary>
        public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken cancellationToken = default)
        {
            var entries = ChangeTracker.Entries();
            EntityLateStage.LateStage(entries, loginUser);
            return base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
        }

        /// <summary>
        /// The parameterless SaveChanges() also ends here, so the sync and async paths run the same
        /// step.
        /// </summary>
        public override int SaveChanges(bool acceptAllChangesOnSuccess)
        {
            var entries = ChangeTracker.Entries();
            EntityLateStage.LateStage(entries, loginUser);
            return base.SaveChanges(acceptAllChangesOnSuccess);
        }

        /// <summary>
        /// Outside production this only attaches the debug logger factory; the database options
        /// come from the constructor.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            if (!AlUtils.IsProduction)
                optionsBuilder.UseLoggerFactory(DbLoggerFactory.DebugLogFactory);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // One entity type can receive all three filters if it implements all three interfaces.
            foreach (var entityType in modelBuilder.Model.GetEntityTypes())
            {
                //框架逻辑删除
                if (typeof(FullEntity).IsAssignableFrom(entityType.ClrType))
                {
                    // Rows with IsDeleted set to true drop out of every query on the type.
                    modelBuilder.Entity(entityType.ClrType).AddQueryFilter<FullEntity>(e => e.IsDeleted != true);
                }

                if (openProvidersModel && typeof(IProviders).IsAssignableFrom(entityType.ClrType))
                {
                    // A user whose ProvidersId is P sees only rows stamped with P.
                    modelBuilder.Entity(entityType.ClrType).AddQueryFilter<IProviders>(e => e.ProvidersId == loginUser.ProvidersId);
                }

                if (typeof(IStore).IsAssignableFrom(entityType.ClrType))
                {
                    // An empty TenantId lifts the store restriction; any other value shows only
                    // rows whose StoreId equals it. For SignUpEntity, StoreId mirrors SignUpStore.
                    modelBuilder.Entity(entityType.ClrType).AddQueryFilter<IStore>(e => Guid.Empty == loginUser.TenantId || e.StoreId == loginUser.TenantId);
                }
            }


            modelBuilder.Entity<TestEntity>()
        .OwnsOne(o => o.Area, sp =>
        {
            // Owned Area is stored in TestEntity's table without AreaInfo.
            sp.Ignore(p => p.AreaInfo);
        });

            // The owned StoreInfo is stored in the Store table without these four members, so
            // values set on them are never saved.
            modelBuilder.Entity<StoreEntity>()
                .Ignore(o => o.StoreUsers)
                .OwnsOne(o => o.StoreInfo, sa =>
                {
                    sa.Ignore(p => p.AreaInfo);
                    sa.Ignore(p => p.Distance);
                    sa.Ignore(p => p.Unit);
                    sa.Ignore(p => p.StatusStr);

                });

            // These StoreUserInfo members are unmapped and must be filled after loading if a
            // caller needs them.
            modelBuilder.Entity<StoreUserEntity>()
                .OwnsOne(o => o.StoreUserInfo, sp =>
                {
                    sp.Ignore(p => p.Store);
                    sp.Ignore(p => p.Path);
                    sp.Ignore(p => p.StorePartId);
                    sp.Ignore(p => p.StorePartInfo);

                    sp.Ignore(p => p.IMUser);

                    sp.Ignore(p => p.UserName);
                });

            base.OnModelCreating(modelBuilder);
        }
    }
}
