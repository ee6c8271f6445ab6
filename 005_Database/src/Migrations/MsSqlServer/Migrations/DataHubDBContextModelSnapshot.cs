/*
 * Records the EF Core model that the next scaffolded migration is compared against. It covers two
 * entities, referenced by type-name strings, with their column types, lengths, keys and indexes,
 * mapped to TAB_DataStore and TAB_System. Editing values here changes what the next generated
 * migration contains, not the live database.
 */
#pragma warning disable 1591
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;

namespace DataHub.Database.Migrations.MsSqlServer.Migrations
{
    [DbContext(typeof(DataHub.Database.DBContext.DataHubDBContext))]
    partial class DataHubDBContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Latin1_General_CI_AS is case-insensitive, so a TYPE filter of 'abc' matches a stored
            // 'ABC'. 128 is SQL Server's identifier length limit.
            modelBuilder
                .HasAnnotation("Relational:Collation", "Latin1_General_CI_AS")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.17")
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("DataHub.Database.Entities.TabDataStore", b =>
                {
                    // The key GUID has no configured value generation in this model.
                    b.Property<Guid>("Id")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("ID");

                    // IsRequired here means any migration generated from this snapshot treats DATA
                    // as NOT NULL.
                    b.Property<string>("Data")
                        .IsRequired()
                        .IsUnicode(false)
                        .HasColumnType("varchar(max)")
                        .HasColumnName("DATA");

                    b.Property<int>("Direction")
                        .HasColumnType("int")
                        .HasColumnName("DIRECTION");

                    b.Property<string>("Identitytoken")
                        .IsRequired()
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnType("varchar(50)")
                        .HasColumnName("IDENTITYTOKEN");

                    // The snapshot holds MANDANTTOKEN as required varchar(50), so future diffs
                    // start from that shape.
                    b.Property<string>("Mandanttoken")
                        .IsRequired()
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnType("varchar(50)")
                        .HasColumnName("MANDANTTOKEN");

                    b.Property<DateTime>("Sended")
                        .HasMaxLength(50)
                        .HasColumnType("datetime2")
                        .HasColumnName("SENDED");

                    // TAG is capped at 60 non-Unicode characters. When SQL Server enforces the
                    // column, a 61-character value fails on save with a truncation error.
                    b.Property<string>("Tag")
                        .HasMaxLength(60)
                        .IsUnicode(false)
                        .HasColumnType("varchar(60)")
                        .HasColumnName("TAG");

                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnType("varchar(50)")
                        .HasColumnName("TYPE");

                    // The name PK_TAB_DataStore is what appears in generated constraint SQL.
                    b.HasKey("Id")
                        .HasName("PK_TAB_DataStore");

                    // The second argument is the index name. SENDED closes every index, so each
                    // one supports a time-range scan after its equality columns.
                    b.HasIndex(new[] { "Type", "Sended" }, "I_TAB_DATASTORE_TYPE_SENDED");

                    b.HasIndex(new[] { "Mandanttoken", "Type", "Sended" }, "I_TAB_DATASTORE_MANDANTTOKEN_TYPE_SENDED");

                    b.HasIndex(new[] { "Type", "Mandanttoken", "Identitytoken", "Sended" }, "I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED");

                    // A null schema means no explicit schema, so the connection's default schema
                    // applies.
                    b.ToTable("TAB_DataStore", (string)null);
                });


            // Unlike TabDataStore, this entity declares no secondary indexes.
            modelBuilder.Entity("DataHub.Database.Entities.TabSystem", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("ID");

                    b.Property<string>("DbSchemaVersion")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("DB_SCHEMA_VERSION");

                    b.Property<string>("SComment")
                        .HasMaxLength(255)
                        .HasColumnType("nvarchar(255)")
                        .HasColumnName("S_COMMENT");

                    b.Property<DateTime>("SLastChange")
                        .HasMaxLength(50)
                        .HasColumnType("datetime2")
                        .HasColumnName("S_LASTCHANGE");

                    // With ValueGeneratedOnAdd and a default value, EF omits S_LASTMODIFIER from
                    // an INSERT when the property is null. The column default 'unknown' then fills
                    // it.
                    b.Property<string>("SLastModifier")
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(100)
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("S_LASTMODIFIER")
                        .HasDefaultValue("unknown");

                    b.HasKey("Id")
                        .HasName("PK_TAB_System");

                    // A null schema, as for TAB_DataStore, leaves the table in the default schema.
                    b.ToTable("TAB_System", (string)null);
                });
#pragma warning restore 612, 618
        }
    }
}
#pragma warning restore 1591
