/*
 * Brings the Materials table in line with the owned MaterialInfo part of the materials entity by
 * adding five columns, and can remove them again. Up adds four nullable int columns
 * (MaterialInfo_Limit, MaterialInfo_LimitCount, MaterialInfo_MaterialRules, MaterialInfo_RulesDay)
 * and one nullable nvarchar(128) column, MaterialInfo_Poster. Down drops exactly those five, so
 * running Down after Up restores the earlier table shape, but any values written to them are lost.
 * BuildTargetModel describes the whole store model as it should stand once Up has run. The two
 * attributes tie the migration to StoreDbContext and give it the identifier that EF uses to order
 * and record migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using RALNOZA.Store.Service.Db;

namespace RALNOZA.Store.Service.Migrations
{
    /// <summary>
    /// Only migrations tagged with StoreDbContext are picked up when that context applies or lists
    /// migrations, so another context in the same assembly ignores this class. The identifier in
    /// the Migration attribute below is what EF writes to its migration history table once Up has
    /// succeeded. EF compares those identifiers as strings to decide order, so renaming it would
    /// make EF treat this as a new, unapplied migration.
    /// </summary>
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(StoreDbContext))]
    [Migration("20211208030714_AddMaterialInfoColumns2")]
    public class AddMaterialInfoColumns2 : Migration
    {
        /// <summary>
        /// Runs when the database is moved forward past this migration; each AddColumn becomes an
        /// ALTER TABLE on Materials. Every column is nullable and has no defaultValue, so rows
        /// already in the table simply get NULL. A NOT NULL column without a default could not be
        /// added to a table that already holds rows.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column name is the owned navigation name, an underscore and the property name
            // (MaterialInfo plus Limit). That is how EF names columns of an owned type that shares
            // its owner's table. The CLR property at the MaterialInfo block further down is a
            // non-nullable int, yet the column is nullable. MaterialInfo is an optional dependent
            // sharing the Materials row, and EF marks its columns nullable so a Materials row can
            // exist with no MaterialInfo values at all.
            migrationBuilder.AddColumn<int>(
                name: "MaterialInfo_Limit",
                table: "Materials",
                type: "int",
                nullable: true);

            // Same pattern as Limit: a nullable int column backing the non-nullable
            // MaterialInfo.LimitCount property in the target model.
            migrationBuilder.AddColumn<int>(
                name: "MaterialInfo_LimitCount",
                table: "Materials",
                type: "int",
                nullable: true);

            // Backs MaterialInfo.MaterialRules, an int in the target model; the column stays
            // nullable for the same owned-type reason as the other four.
            migrationBuilder.AddColumn<int>(
                name: "MaterialInfo_MaterialRules",
                table: "Materials",
                type: "int",
                nullable: true);

            // Both type and maxLength give 128, matching HasMaxLength(128) on Poster in the target
            // model. A string longer than 128 characters makes SQL Server reject the insert or
            // update rather than storing a shortened value.
            migrationBuilder.AddColumn<string>(
                name: "MaterialInfo_Poster",
                table: "Materials",
                type: "nvarchar(128)",
                maxLength: 128,
                nullable: true);

            // The last of the four int columns; after this Up returns and EF records the migration
            // as applied.
            migrationBuilder.AddColumn<int>(
                name: "MaterialInfo_RulesDay",
                table: "Materials",
                type: "int",
                nullable: true);
        }

        /// <summary>
        /// Reverses Up for a database being rolled back to the previous migration. The order of the
        /// five drops does not matter, because none of these columns is part of a key, index or
        /// relationship in the target model. Each drop discards that column's data for every
        /// Materials row.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removes the column that backed MaterialInfo.Limit; the model of the previous
            // migration has no such property, so nothing still reads it.
            migrationBuilder.DropColumn(
                name: "MaterialInfo_Limit",
                table: "Materials");

            migrationBuilder.DropColumn(
                name: "MaterialInfo_LimitCount",
                table: "Materials");

            migrationBuilder.DropColumn(
                name: "MaterialInfo_MaterialRules",
                table: "Materials");

            // The Poster column is the only string column of the five; dropping it frees its
            // nvarchar(128) data along with the column.
            migrationBuilder.DropColumn(

                name: "MaterialInfo_Poster",
                table: "Materials");

            // After this drop the Materials table again has only the columns it had before Up ran.
            migrationBuilder.DropColumn(
                name: "MaterialInfo_RulesDay",
                table: "Materials");
        }

        /// <summary>
        /// Describes the full model EF expects the database to match once Up has run, not only the
        /// Materials change. Entities are named by string instead of by CLR type, so this
        /// description still loads if those classes are later renamed or moved. The first pass, up
        /// to the User entity, declares each entity's own scalar properties, keys, indexes and
        /// table. A second pass starting with AreaEntity adds owned types and navigations to the
        /// same entities.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 128 is SQL Server's limit on names, so EF shortens any longer
            // generated name for an index or constraint. The IdentityColumn strategy only affects
            // integer keys that have values generated; every key in this model is a GUID, so it
            // governs nothing here.
            modelBuilder
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.10")
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Most entities below repeat one set of audit columns: CreationTime, CreatorId,
            // LastModificationTime and LastModifierId, all nullable. Area adds only ProvidersId to
            // that set; its named fields live in the owned AreaInfo configured later.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.AreaEntity", b =>
            {
                // With a GUID key marked ValueGeneratedOnAdd, EF assigns the key itself on insert
                // when the code has not set one, instead of waiting for the database. The same key
                // setup recurs on every entity in this model.
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                // ProvidersId is a non-nullable GUID on most entities here, so every such row must
                // carry one.
                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                // Id is the only key; no foreign keys or indexes are declared for Area, so
                // ProvidersId is an ordinary column with no constraint behind it.
                b.HasKey("Id");

                // Area is the table name; its owned AreaInfo columns are added to this same table
                // further down.
                b.ToTable("Area");
            });

            // FeedBack rows carry a SignUpId GUID but no declared relationship, so the database
            // does not check that the referenced sign-up exists.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.FeedBackEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                // Name and Remark are both capped at 500 characters, which SQL Server enforces on
                // save.
                b.Property<string>("Name")
                    .HasMaxLength(500)
                    .HasColumnType("nvarchar(500)");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>("Remark")
                    .HasMaxLength(500)
                    .HasColumnType("nvarchar(500)");

                b.Property<System.Guid>("SignUpId")
                    .HasColumnType("uniqueidentifier");

                // Value is a nullable int, so feedback can be stored without one.
                b.Property<int?>("Value")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.ToTable("FeedBacks");
            });

            // Unlike Area and FeedBack, this entity has soft-delete columns: IsDeleted as a
            // non-nullable bit plus DeleterId and DeletionTime. That trio recurs on
            // MaterialReceive, Materials, Robber, UserGroup, UserGroupStore, SignUp and StoreUser.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.IdCardNoUserEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                // Belong and FansFollow are non-nullable ints, so a row always holds a number for
                // them, while ContractType may be NULL.
                b.Property<int>("Belong")
                    .HasColumnType("int");

                b.Property<int?>("ContractType")
                    .HasColumnType("int");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("CustomerId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("DeleterId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("DeletionTime")
                    .HasColumnType("datetime2");

                b.Property<int>("FansFollow")
                    .HasColumnType("int");

                // IdCardNo is capped at 20 characters here and on SignUp, but at 18 on
                // MaterialReceive and Robber. Copying a value from one of these tables into
                // another can therefore fail on length.
                b.Property<string>("IdCardNo")
                    .HasMaxLength(20)
                    .HasColumnType("nvarchar(20)");

                // IdCardNoId is a separate string of up to 256 characters, not a GUID.
                b.Property<string>("IdCardNoId")
                    .HasMaxLength(256)
                    .HasColumnType("nvarchar(256)");

                b.Property<System.DateTime?>("InterviewDate")
                    .HasColumnType("datetime2");

                // IsDeleted is a plain bit column; nothing in this model filters deleted rows, so
                // any such filtering happens in query code outside the schema.
                b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("StoreId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("UserId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                b.ToTable("IdCardNoUser");
            });

            // A link row between a material and a receive record, holding MaterialId, ReceiveId
            // and a Count. No foreign keys are declared, so the two GUIDs are not checked against
            // Materials or MaterialReceive.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.MaterialJoinReceiveEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                // Count is a non-nullable int, so each link row records a quantity.
                b.Property<int>("Count")
                    .HasColumnType("int");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("MaterialId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ReceiveId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                b.ToTable("MaterialJoinReceive");
            });

            // MaterialReceive keeps its receiver details in the owned ReceiveUser type configured
            // in the second pass, stored in this same table.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.MaterialReceiveEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("DeleterId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("DeletionTime")
                    .HasColumnType("datetime2");

                // IdCardNo is limited to 18 characters in this table, two fewer than in
                // IdCardNoUser and SignUp.
                b.Property<string>("IdCardNo")
                    .HasMaxLength(18)
                    .HasColumnType("nvarchar(18)");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                // _SignUpIds is one nvarchar(max) text column rather than a relationship, so it
                // can hold any length of text and is not checked against the SignUp table.
                b.Property<string>("_SignUpIds")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("Id");

                b.ToTable("MaterialReceive");
            });

            // Materials holds only keys, audit and soft-delete columns itself. Everything
            // material-specific, including the five columns Up adds, belongs to the owned
            // MaterialInfo defined in the second pass.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.MaterialsEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("DeleterId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("DeletionTime")
                    .HasColumnType("datetime2");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                // The owned MaterialInfo below is mapped with ToTable("Materials") too, which is
                // why its new columns land in this table.
                b.ToTable("Materials");
            });

            // Robber has two owned types, Before and After, with identical property sets; both
            // share this table.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.RobberEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("DeleterId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("DeletionTime")
                    .HasColumnType("datetime2");

                // HandlingTime is nullable, so a row can exist before any handling time is set.
                b.Property<System.DateTime?>("HandlingTime")
                    .HasColumnType("datetime2");

                b.Property<string>("IdCardNo")
                    .HasMaxLength(18)
                    .HasColumnType("nvarchar(18)");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>("Name")
                    .HasMaxLength(64)
                    .HasColumnType("nvarchar(64)");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>("Remark")
                    .HasMaxLength(256)
                    .HasColumnType("nvarchar(256)");

                // Status is a non-nullable int, so every row carries a status number.
                b.Property<int>("Status")
                    .HasColumnType("int");

                b.Property<System.Guid>("StoreId")
                    .HasColumnType("uniqueidentifier");

                // StoreId and StoreUserId are required GUIDs, while UserId may be NULL.
                b.Property<System.Guid>("StoreUserId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("UserId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                b.ToTable("Robber");
            });

            // StoreArea keeps its descriptive fields in the owned StoreAreaInfo and a user list in
            // the _UserIds text column.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.StoreAreaEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                // _UserIds, like _SignUpIds on MaterialReceive, is free text of unlimited length
                // and not a relationship.
                b.Property<string>("_UserIds")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("Id");

                b.ToTable("StoreArea");
            });

            // StoreUserGrade stores its grade fields in the owned GradeInfo defined later in this
            // method.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.StoreUserGradeEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                b.ToTable("StoreUserGrade");
            });

            // StoreWeight has one row per store and Month combination as far as the columns go; no
            // unique index enforces that, so duplicates are possible at the database level.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.StoreWeightEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                // Month is a non-nullable datetime2, so every weight row needs a date value.
                b.Property<System.DateTime>("Month")
                    .HasColumnType("datetime2");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("StoreId")
                    .HasColumnType("uniqueidentifier");

                // A CLR double maps to SQL Server float, an 8-byte floating-point type, so Weight
                // keeps double precision.
                b.Property<double>("Weight")
                    .HasColumnType("float");

                b.HasKey("Id");

                b.ToTable("StoreWeight");
            });

            // UserGroupDrop has no soft-delete columns, and UserId is its only link, nullable and
            // unconstrained.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.UserGroupDropEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("UserId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                b.ToTable("UserGroupDrop");
            });

            // UserGroup has no fields of its own besides keys, audit and soft-delete columns; the
            // rest sits in the owned UserGroupInfo.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.UserGroupEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("DeleterId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("DeletionTime")
                    .HasColumnType("datetime2");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                b.ToTable("UserGroup");
            });

            // UserGroupStore pairs a StoreId with a UserGroupId, both required, without foreign
            // keys, so the pairing is not checked against Store or UserGroup.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.UserGroupStoreEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("DeleterId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("DeletionTime")
                    .HasColumnType("datetime2");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("StoreId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("UserGroupId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                b.ToTable("UserGroupStore");
            });

            // SignUp lives in the RALNOZA.Store.Model namespace, not Model.Entity, like Store,
            // StorePart, StoreUser and User below. It is the widest table in this model and the
            // only one with a multi-column index.
            modelBuilder.Entity("RALNOZA.Store.Model.SignUpEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<int>("Belong")
                    .HasColumnType("int");

                b.Property<System.Guid?>("BelongOperater")
                    .HasColumnType("uniqueidentifier");

                b.Property<int>("ContractType")
                    .HasColumnType("int");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("CustomerId")
                    .HasColumnType("uniqueidentifier");

                // IsRequired makes CustomerName NOT NULL; Name and Phone below are required the
                // same way, so saving a sign-up with any of them null fails at the database.
                b.Property<string>("CustomerName")
                    .IsRequired()
                    .HasMaxLength(100)
                    .HasColumnType("nvarchar(100)");

                b.Property<System.Guid?>("DeleterId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("DeletionTime")
                    .HasColumnType("datetime2");

                b.Property<int>("DeliveryType")
                    .HasColumnType("int");

                b.Property<int>("EventType")
                    .HasColumnType("int");

                b.Property<string>("IdCardNo")
                    .HasMaxLength(20)
                    .HasColumnType("nvarchar(20)");

                b.Property<System.DateTime>("InterviewDate")
                    .HasColumnType("datetime2");

                b.Property<string>("InterviewRemark")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("InterviewStatus")
                    .HasColumnType("int");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>("Message")
                    .HasMaxLength(500)
                    .HasColumnType("nvarchar(500)");

                b.Property<string>("Name")
                    .IsRequired()
                    .HasMaxLength(50)
                    .HasColumnType("nvarchar(50)");

                b.Property<int>("NodeType")
                    .HasColumnType("int");

                // OrderId is declared as a nullable GUID, but IsRequired turns its column NOT
                // NULL. A sign-up can only be saved with an OrderId set.
                b.Property<System.Guid?>("OrderId")
                    .IsRequired()
                    .HasColumnType("uniqueidentifier");

                b.Property<string>("Phone")
                    .IsRequired()
                    .HasMaxLength(20)
                    .HasColumnType("nvarchar(20)");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("ReceiveStore")
                    .HasColumnType("uniqueidentifier");

                // ReceiveStores is a string of up to 2000 characters alongside the single
                // ReceiveStore GUID; it is text, not a relationship.
                b.Property<string>("ReceiveStores")
                    .HasMaxLength(2000)
                    .HasColumnType("nvarchar(2000)");

                b.Property<System.Guid>("Recruiter")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("RefundTime")
                    .HasColumnType("datetime2");

                b.Property<string>("RegisterRemark")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("RegisterStatus")
                    .HasColumnType("int");

                b.Property<int>("SalaryType")
                    .HasColumnType("int");

                b.Property<int>("SignUpStatus")
                    .HasColumnType("int");

                b.Property<System.Guid>("SignUpStore")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("StoreId")
                    .HasColumnType("uniqueidentifier");

                b.Property<string>("ToFactoryRemark")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("ToFactoryStatus")
                    .HasColumnType("int");

                b.HasKey("Id");

                // The index is not unique, so it speeds lookups without rejecting duplicate rows.
                // EF names it from the table and columns, giving
                // IX_SignUp_OrderId_CustomerId_IdCardNo_InterviewDate. Column order matters: a
                // query filtering on OrderId, or on OrderId then CustomerId, can seek this index,
                // while one filtering only on IdCardNo cannot.
                b.HasIndex("OrderId", "CustomerId", "IdCardNo", "InterviewDate");

                b.ToTable("SignUp");
            });

            // Store holds only keys and audit columns itself; its four owned types CompanyInfo,
            // ContactsInfo, FinanceInfo and StoreInfo add all other columns to the same Store
            // table.
            modelBuilder.Entity("RALNOZA.Store.Model.StoreEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                b.ToTable("Store");
            });

            // StorePart forms a tree: each part can point to a parent part through
            // StorePartEntityId, and the parent exposes its children through the Children
            // navigation.
            modelBuilder.Entity("RALNOZA.Store.Model.StorePartEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("StoreId")
                    .HasColumnType("uniqueidentifier");

                // This nullable GUID is the foreign key to the parent part, wired up in the second
                // pass; a NULL value marks a part with no parent.
                b.Property<System.Guid?>("StorePartEntityId")
                    .HasColumnType("uniqueidentifier");

                b.HasKey("Id");

                // EF creates an index for each foreign key by default, so finding a part's
                // children by parent id is an index seek.
                b.HasIndex("StorePartEntityId");

                b.ToTable("StorePart");
            });

            // StoreUser links a user to a store; its personal fields are in the owned
            // StoreUserInfo, and IsDefault and Top sit directly on this table.
            modelBuilder.Entity("RALNOZA.Store.Model.StoreUserEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid?>("DeleterId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("DeletionTime")
                    .HasColumnType("datetime2");

                b.Property<bool>("IsDefault")
                    .HasColumnType("bit");

                b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("ProvidersId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.Guid>("StoreId")
                    .HasColumnType("uniqueidentifier");

                // Top is a non-nullable int, so every store user row has a value for it.
                b.Property<int>("Top")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.ToTable("StoreUser");
            });

            // User has no soft-delete columns; Mobile is capped at 11 characters and Avatar at
            // 512.
            modelBuilder.Entity("RALNOZA.Store.Model.UserEntity", b =>
            {
                b.Property<System.Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                b.Property<string>("Avatar")
                    .HasMaxLength(512)
                    .HasColumnType("nvarchar(512)");

                b.Property<System.DateTime?>("CreationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("CreatorId")
                    .HasColumnType("uniqueidentifier");

                b.Property<System.DateTime?>("LastModificationTime")
                    .HasColumnType("datetime2");

                b.Property<System.Guid?>("LastModifierId")
                    .HasColumnType("uniqueidentifier");

                b.Property<bool>("LockoutEnabled")
                    .HasColumnType("bit");

                b.Property<string>("Mobile")
                    .HasMaxLength(11)
                    .HasColumnType("nvarchar(11)");

                b.Property<string>("Name")
                    .HasMaxLength(64)
                    .HasColumnType("nvarchar(64)");

                b.Property<string>("Password")
                    .HasMaxLength(256)
                    .HasColumnType("nvarchar(256)");

                // Salt has no length limit (nvarchar(max)), unlike Password, which is capped at
                // 256 characters.
                b.Property<string>("Salt")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("Type")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.ToTable("User");
            });

            // From here the same entities are configured a second time, now with their owned types
            // and navigations; EF merges these calls with the earlier ones for each entity name.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.AreaEntity", b =>
            {
                // OwnsOne with a table equal to the owner's (table splitting) stores AreaInfo's
                // properties as extra columns of each Area row, named AreaInfo_Code, AreaInfo_Name
                // and AreaInfo_UserIds.
                b.OwnsOne("RALNOZA.Store.Model.Entity.AreaInfo", "AreaInfo", b1 =>
                {
                    b1.Property<System.Guid>("AreaEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("Code")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("Name")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("UserIds")
                        .HasMaxLength(2000)
                        .HasColumnType("nvarchar(2000)");

                    // The owned type's key is also the foreign key back to its owner, so an Area
                    // row and its AreaInfo are always one-to-one and share the same Id column.
                    b1.HasKey("AreaEntityId");

                    b1.ToTable("Area");

                    // WithOwner through AreaEntityId makes Area the principal; AreaInfo cannot
                    // exist without its Area row.
                    b1.WithOwner()
                        .HasForeignKey("AreaEntityId");
                });

                // Navigation marks AreaInfo as the property through which code reaches the owned
                // values, so EF loads them together with each Area.
                b.Navigation("AreaInfo");
            });

            // ReceiveUser adds ReceiveUser_ReceiveTime, ReceiveUser_StoreId and ReceiveUser_UserId
            // columns to the MaterialReceive table.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.MaterialReceiveEntity", b =>
            {
                b.OwnsOne("RALNOZA.Store.Model.Entity.ReceiveUser", "ReceiveUser", b1 =>
                {
                    b1.Property<System.Guid>("MaterialReceiveEntityId")
                        .HasColumnType("uniqueidentifier");

                    // ReceiveTime and StoreId are non-nullable in the CLR type, but as parts of an
                    // optional owned type their columns can still be NULL.
                    b1.Property<System.DateTime>("ReceiveTime")
                        .HasColumnType("datetime2");

                    b1.Property<System.Guid>("StoreId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<System.Guid?>("UserId")
                        .HasColumnType("uniqueidentifier");

                    b1.HasKey("MaterialReceiveEntityId");

                    b1.ToTable("MaterialReceive");

                    b1.WithOwner()
                        .HasForeignKey("MaterialReceiveEntityId");
                });

                b.Navigation("ReceiveUser");
            });

            // This is the owned type whose column set changes in this migration. Comparing it with
            // the previous migration's model shows Limit, LimitCount, MaterialRules, Poster and
            // RulesDay as new, which is exactly what Up adds.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.MaterialsEntity", b =>
            {
                // Because MaterialInfo shares the Materials table, each property becomes a column
                // named MaterialInfo_ plus the property name, such as MaterialInfo_RulesDay.
                b.OwnsOne("RALNOZA.Store.Model.Entity.MaterialInfo", "MaterialInfo", b1 =>
                {
                    // This key is not a separate column: it maps onto the Materials Id, tying each
                    // MaterialInfo one-to-one to its owner.
                    b1.Property<System.Guid>("MaterialsEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("Img")
                        .HasMaxLength(128)
                        .HasColumnType("nvarchar(128)");

                    // Limit, LimitCount, MaterialRules and RulesDay are plain ints in code, yet Up
                    // creates them as nullable columns because the owned type is optional. Reading
                    // a row where they are NULL depends on how EF materialises the optional
                    // dependent, so code should not assume a NULL column becomes zero.
                    b1.Property<int>("Limit")
                        .HasColumnType("int");

                    b1.Property<int>("LimitCount")
                        .HasColumnType("int");

                    b1.Property<int>("MaterialRules")
                        .HasColumnType("int");

                    b1.Property<int>("MaterialStatus")
                        .HasColumnType("int");

                    b1.Property<string>("Name")
                        .HasMaxLength(128)
                        .HasColumnType("nvarchar(128)");

                    // Poster shares its 128-character limit with Img and Name; the column created
                    // in Up uses the same length.
                    b1.Property<string>("Poster")
                        .HasMaxLength(128)
                        .HasColumnType("nvarchar(128)");

                    // RulesDay is the last of the new properties; SendTheNumber and Total below
                    // existed already.
                    b1.Property<int>("RulesDay")
                        .HasColumnType("int");

                    b1.Property<int>("SendTheNumber")
                        .HasColumnType("int");

                    b1.Property<int>("Total")
                        .HasColumnType("int");

                    // The owner's key doubles as the owned key, so there is at most one
                    // MaterialInfo per Materials row.
                    b1.HasKey("MaterialsEntityId");

                    // ToTable names the owner's table; a different name here would move
                    // MaterialInfo into a separate table joined by MaterialsEntityId instead.
                    b1.ToTable("Materials");

                    b1.WithOwner()
                        .HasForeignKey("MaterialsEntityId");
                });

                // Declares MaterialInfo as the reachable navigation, so EF includes its columns
                // whenever a Materials row is loaded.
                b.Navigation("MaterialInfo");
            });

            // Robber owns two value groups with identical property names. The navigation-name
            // prefix keeps them apart, giving After_CustomerId and Before_CustomerId as separate
            // columns.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.RobberEntity", b =>
            {
                // All of After's properties are nullable, so the whole After group may be empty
                // for a row.
                b.OwnsOne("RALNOZA.Store.Model.Entity.After", "After", b1 =>
                {
                    b1.Property<System.Guid>("RobberEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<System.Guid?>("CustomerId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<System.DateTime?>("InterviewDate")
                        .HasColumnType("datetime2");

                    b1.Property<System.Guid?>("Recruiter")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<System.Guid?>("SignUpId")
                        .HasColumnType("uniqueidentifier");

                    b1.HasKey("RobberEntityId");

                    b1.ToTable("Robber");

                    b1.WithOwner()
                        .HasForeignKey("RobberEntityId");
                });

                // Before repeats After's four fields under its own column prefix in the same
                // Robber table.
                b.OwnsOne("RALNOZA.Store.Model.Entity.Before", "Before", b1 =>
                {
                    b1.Property<System.Guid>("RobberEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<System.Guid?>("CustomerId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<System.DateTime?>("InterviewDate")
                        .HasColumnType("datetime2");

                    b1.Property<System.Guid?>("Recruiter")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<System.Guid?>("SignUpId")
                        .HasColumnType("uniqueidentifier");

                    b1.HasKey("RobberEntityId");

                    b1.ToTable("Robber");

                    b1.WithOwner()
                        .HasForeignKey("RobberEntityId");
                });

                // Both navigations are declared, so EF loads Before and After together with each
                // Robber.
                b.Navigation("After");

                b.Navigation("Before");
            });

            // StoreAreaInfo adds AreaType, Name, Path and StoreId columns, each prefixed with
            // StoreAreaInfo_, to the StoreArea table.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.StoreAreaEntity", b =>
            {
                b.OwnsOne("RALNOZA.Store.Model.Entity.StoreAreaInfo", "StoreAreaInfo", b1 =>
                {
                    b1.Property<System.Guid>("StoreAreaEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<int>("AreaType")
                        .HasColumnType("int");

                    // Name and Path have no length limit here, unlike the 64 and 512 caps on the
                    // comparable StorePartInfo fields.
                    b1.Property<string>("Name")
                        .HasColumnType("nvarchar(max)");

                    b1.Property<string>("Path")
                        .HasColumnType("nvarchar(max)");

                    b1.Property<System.Guid?>("StoreId")
                        .HasColumnType("uniqueidentifier");

                    b1.HasKey("StoreAreaEntityId");

                    b1.ToTable("StoreArea");

                    b1.WithOwner()
                        .HasForeignKey("StoreAreaEntityId");
                });

                b.Navigation("StoreAreaInfo");
            });

            // GradeInfo adds Grade, Require and UserId to StoreUserGrade under the GradeInfo_
            // prefix.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.StoreUserGradeEntity", b =>
            {
                b.OwnsOne("RALNOZA.Store.Model.Entity.GradeInfo", "GradeInfo", b1 =>
                {
                    b1.Property<System.Guid>("StoreUserGradeEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<int>("Grade")
                        .HasColumnType("int");

                    b1.Property<string>("Require")
                        .HasColumnType("nvarchar(max)");

                    b1.Property<System.Guid?>("UserId")
                        .HasColumnType("uniqueidentifier");

                    b1.HasKey("StoreUserGradeEntityId");

                    b1.ToTable("StoreUserGrade");

                    b1.WithOwner()
                        .HasForeignKey("StoreUserGradeEntityId");
                });

                b.Navigation("GradeInfo");
            });

            // UserGroupInfo adds AreaName, Remark and UserId columns to the UserGroup table.
            modelBuilder.Entity("RALNOZA.Store.Model.Entity.UserGroupEntity", b =>
            {
                b.OwnsOne("RALNOZA.Store.Model.Entity.UserGroupInfo", "UserGroupInfo", b1 =>
                {
                    b1.Property<System.Guid>("UserGroupEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("AreaName")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    b1.Property<string>("Remark")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    // UserId is non-nullable in code, but as part of an optional owned type its
                    // column still allows NULL.
                    b1.Property<System.Guid>("UserId")
                        .HasColumnType("uniqueidentifier");

                    b1.HasKey("UserGroupEntityId");

                    b1.ToTable("UserGroup");

                    b1.WithOwner()
                        .HasForeignKey("UserGroupEntityId");
                });

                b.Navigation("UserGroupInfo");
            });

            // Store owns four value groups, all mapped to the Store table, so one Store row
            // carries company, contact, finance and store details in prefixed columns.
            modelBuilder.Entity("RALNOZA.Store.Model.StoreEntity", b =>
            {
                // CompanyInfo contributes CompanyInfo_CreditCode, CompanyInfo_FullName,
                // CompanyInfo_Industry, CompanyInfo_OperatingPeriod and CompanyInfo_Range.
                b.OwnsOne("RALNOZA.Store.Model.CompanyInfo", "CompanyInfo", b1 =>
                {
                    b1.Property<System.Guid>("StoreEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("CreditCode")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    b1.Property<string>("FullName")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    b1.Property<string>("Industry")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b1.Property<string>("OperatingPeriod")
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)");

                    b1.Property<string>("Range")
                        .HasMaxLength(512)
                        .HasColumnType("nvarchar(512)");

                    b1.HasKey("StoreEntityId");

                    b1.ToTable("Store");

                    b1.WithOwner()
                        .HasForeignKey("StoreEntityId");
                });

                // ContactsInfo holds the contact name, an 11-character mobile and a StoreUserId
                // GUID.
                b.OwnsOne("RALNOZA.Store.Model.ContactsInfo", "ContactsInfo", b1 =>
                {
                    b1.Property<System.Guid>("StoreEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("ContactsMobile")
                        .HasMaxLength(11)
                        .HasColumnType("nvarchar(11)");

                    b1.Property<string>("ContactsName")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    // StoreUserId is a GUID with no declared relationship to StoreUser, so it is
                    // not checked against that table.
                    b1.Property<System.Guid>("StoreUserId")
                        .HasColumnType("uniqueidentifier");

                    b1.HasKey("StoreEntityId");

                    b1.ToTable("Store");

                    b1.WithOwner()
                        .HasForeignKey("StoreEntityId");
                });

                // FinanceInfo adds four string columns whose lengths SQL Server enforces on save:
                // 256 for BankAccount, 50 for BankCard, 50 for FinanceContact and 11 for
                // FinanceContactMobile.
                b.OwnsOne("RALNOZA.Store.Model.FinanceInfo", "FinanceInfo", b1 =>
                {
                    b1.Property<System.Guid>("StoreEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("BankAccount")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    b1.Property<string>("BankCard")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b1.Property<string>("FinanceContact")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)");

                    b1.Property<string>("FinanceContactMobile")
                        .HasMaxLength(11)
                        .HasColumnType("nvarchar(11)");

                    b1.HasKey("StoreEntityId");

                    b1.ToTable("Store");

                    b1.WithOwner()
                        .HasForeignKey("StoreEntityId");
                });

                // StoreInfo is the largest owned group, adding about thirty StoreInfo_ columns to
                // Store for location, status and display data.
                b.OwnsOne("RALNOZA.Store.Model.StoreInfo", "StoreInfo", b1 =>
                {
                    b1.Property<System.Guid>("StoreEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("AreaDetails")
                        .HasMaxLength(512)
                        .HasColumnType("nvarchar(512)");

                    b1.Property<System.Guid?>("AreaId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("AreaName")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("BrandVideo")
                        .HasMaxLength(2000)
                        .HasColumnType("nvarchar(2000)");

                    b1.Property<int?>("BusinessStatus")
                        .HasColumnType("int");

                    b1.Property<string>("BusinessTime")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("CauseOfClosure")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    b1.Property<string>("CityName")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<System.DateTime?>("ClosureTime")
                        .HasColumnType("datetime2");

                    b1.Property<System.Guid?>("ClosureUser")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("Code")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("Coordinate")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("DetailAddress")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("Icon")
                        .HasColumnType("nvarchar(max)");

                    b1.Property<string>("Introduction")
                        .HasColumnType("nvarchar(max)");

                    b1.Property<string>("Latitude")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    b1.Property<string>("Longitude")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    // Name is the only required property of StoreInfo. Owned types in the Store
                    // table are optional, so whether the column ends up NOT NULL follows EF's
                    // rules for optional dependents rather than this call alone.
                    b1.Property<string>("Name")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("Phone")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("ProvinceName")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("Remark")
                        .HasMaxLength(512)
                        .HasColumnType("nvarchar(512)");

                    // Sort is a nullable long stored as bigint, the only 64-bit integer in the
                    // model.
                    b1.Property<long?>("Sort")
                        .HasColumnType("bigint");

                    b1.Property<int?>("StaffDisplay")
                        .HasColumnType("int");

                    b1.Property<int?>("Status")
                        .HasColumnType("int");

                    b1.Property<int?>("StoreCnn")
                        .HasColumnType("int");

                    b1.Property<int?>("StoreType")
                        .HasColumnType("int");

                    b1.Property<string>("StylePicture")
                        .HasMaxLength(2000)
                        .HasColumnType("nvarchar(2000)");

                    b1.Property<string>("TownshipName")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    // This Weight is a nullable double in StoreInfo, separate from the per-month
                    // rows in the StoreWeight table.
                    b1.Property<double?>("Weight")
                        .HasColumnType("float");

                    b1.HasKey("StoreEntityId");

                    b1.ToTable("Store");

                    b1.WithOwner()
                        .HasForeignKey("StoreEntityId");
                });

                // Each of the four navigations must be declared for EF to load that owned group
                // together with the Store row.
                b.Navigation("CompanyInfo");

                b.Navigation("ContactsInfo");

                b.Navigation("FinanceInfo");

                b.Navigation("StoreInfo");
            });

            // The self-reference and the owned PartInfo of StorePart are configured together here.
            modelBuilder.Entity("RALNOZA.Store.Model.StorePartEntity", b =>
            {
                // Passing null as the navigation name means a child part has no property pointing
                // to its parent. Only the parent's Children collection exists, linked through
                // StorePartEntityId. The foreign key is nullable, so the relationship is optional,
                // and with no OnDelete given EF's default for optional relationships applies.
                b.HasOne("RALNOZA.Store.Model.StorePartEntity", null)
                    .WithMany("Children")
                    .HasForeignKey("StorePartEntityId");

                // PartInfo is stored in the StorePart table under the PartInfo_ prefix, next to
                // the parent-link column.
                b.OwnsOne("RALNOZA.Store.Model.StorePartInfo", "PartInfo", b1 =>
                {
                    // Inside the owned type this StorePartEntityId is the owned key. It maps onto
                    // the owner's Id, not onto the parent-link column of the same name declared on
                    // StorePart.
                    b1.Property<System.Guid>("StorePartEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<int?>("Employees")
                        .HasColumnType("int");

                    b1.Property<bool>("IsMain")
                        .HasColumnType("bit");

                    b1.Property<string>("Name")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("Path")
                        .HasMaxLength(512)
                        .HasColumnType("nvarchar(512)");

                    b1.Property<string>("Remark")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    b1.Property<int?>("StorePartInfoType")
                        .HasColumnType("int");

                    b1.Property<System.Guid?>("StoreUserId")
                        .HasColumnType("uniqueidentifier");

                    b1.HasKey("StorePartEntityId");

                    b1.ToTable("StorePart");

                    b1.WithOwner()
                        .HasForeignKey("StorePartEntityId");
                });

                b.Navigation("PartInfo");
            });

            // StoreUserInfo adds the personal fields of a store user, such as name, mobile,
            // gender, entry and leave times, to the StoreUser table.
            modelBuilder.Entity("RALNOZA.Store.Model.StoreUserEntity", b =>
            {
                b.OwnsOne("RALNOZA.Store.Model.StoreUserInfo", "StoreUserInfo", b1 =>
                {
                    b1.Property<System.Guid>("StoreUserEntityId")
                        .HasColumnType("uniqueidentifier");

                    b1.Property<string>("Avatar")
                        .HasMaxLength(512)
                        .HasColumnType("nvarchar(512)");

                    b1.Property<int?>("EnabledState")
                        .HasColumnType("int");

                    b1.Property<System.DateTime?>("EntryTime")
                        .HasColumnType("datetime2");

                    b1.Property<int?>("Gender")
                        .HasColumnType("int");

                    b1.Property<bool>("IsBusiness")
                        .HasColumnType("bit");

                    b1.Property<bool>("IsMain")
                        .HasColumnType("bit");

                    b1.Property<System.DateTime?>("LeaveTime")
                        .HasColumnType("datetime2");

                    b1.Property<string>("Mobile")
                        .HasMaxLength(11)
                        .HasColumnType("nvarchar(11)");

                    b1.Property<string>("Name")
                        .HasMaxLength(64)
                        .HasColumnType("nvarchar(64)");

                    b1.Property<string>("Remark")
                        .HasMaxLength(256)
                        .HasColumnType("nvarchar(256)");

                    b1.Property<int?>("Status")
                        .HasColumnType("int");

                    // UserId is a non-nullable GUID in code; it names the user record but has no
                    // declared relationship to the User table.
                    b1.Property<System.Guid>("UserId")
                        .HasColumnType("uniqueidentifier");

                    b1.HasKey("StoreUserEntityId");

                    b1.ToTable("StoreUser");

                    b1.WithOwner()
                        .HasForeignKey("StoreUserEntityId");
                });

                b.Navigation("StoreUserInfo");
            });

            // This final block only registers Children as a navigation, completing the
            // parent-children tree set up by HasOne and WithMany earlier.
            modelBuilder.Entity("RALNOZA.Store.Model.StorePartEntity", b =>
            {
                b.Navigation("Children");
            });
        }
    }
}
