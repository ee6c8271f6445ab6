using System;
using DataHub.Database.DBContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DataHub.Database.Migrations.MsSqlServer.Migrations
{
    [DbContext(typeof(DataHubDBContext))]
    [Migration("20220912094943_RemoveTabSystem")]
    public class RemoveTabSystem : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "TAB_System");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "TAB_System",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    DB_SCHEMA_VERSION = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    S_COMMENT = table.Column<string>(type: "nvarchar(255)", maxLength: 255, nullable: true),
                    S_LASTCHANGE = table.Column<DateTime>(type: "datetime2", maxLength: 50, nullable: false),
                    S_LASTMODIFIER = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false, defaultValue: "unknown")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TAB_System", x => x.ID);
                });
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("Relational:Collation", "Latin1_General_CI_AS")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("ProductVersion", "5.0.17")
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("DataHub.Database.Entities.TabDataStore", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("ID");

                    b.Property<string>("Data")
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

                    b.Property<string>("Mandanttoken")
                        .IsUnicode(false)
                        .HasMaxLength(60)
                        .HasColumnType("varchar(60)")
                        .HasColumnName("MANDANTTOKEN");

                    b.Property<DateTime>("Sended")
                        .HasColumnType("datetime2")
                        .HasColumnName("SENDED");

                    b.Property<string>("Tag")
                        .IsUnicode(false)
                        .HasMaxLength(500)
                        .HasColumnType("varchar(500)")
                        .HasColumnName("TAG");

                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnType("varchar(50)")
                        .HasColumnName("TYPE");

                    b.HasKey("Id")
                        .HasName("PK_TAB_DataStore");

                    b.HasIndex("Type", "Sended")
                        .HasDatabaseName("I_TAB_DATASTORE_TYPE_SENDED");

                    b.HasIndex("Mandanttoken", "Type", "Sended")
                        .HasDatabaseName("I_TAB_DATASTORE_MANDANTTOKEN_TYPE_SENDED");

                    b.HasIndex("Type", "Mandanttoken", "Identitytoken", "Sended")
                        .HasDatabaseName("I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED");

                    b.ToTable("TAB_DataStore", (string)null);
                });
        }
    }
}
