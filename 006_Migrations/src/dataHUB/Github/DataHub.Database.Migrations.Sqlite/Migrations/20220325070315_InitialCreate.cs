/*
 * Creates the TAB_DataStore table, with a GUID primary key and a single-column index on SENDED,
 * and drops it again on revert. EF Core's migrator calls Up to apply the migration and Down to
 * undo it, so the two must stay exact inverses. BuildTargetModel describes the entity model that
 * matches the schema Up produces, and later migrations build on that state.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using DataHub.Database.DBContext;

namespace DataHub.Database.Migrations.Sqlite.Migrations
{
    /// <summary>
    /// These attributes bind the migration to DataHubDBContext and give its ID. EF Core applies
    /// migrations in ID order, so this one runs before AddTAB_DATASTORE_TAG and
    /// AddDirectionToIndex.
    /// </summary>
    [DbContext(typeof(DataHubDBContext))]
    [Migration("20220325070315_InitialCreate")]
    public class InitialCreate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The SQLite column types store Guid and DateTime as TEXT and int as INTEGER. SQLite
            // itself does not enforce maxLength on TEXT columns. TYPE and IDENTITYTOKEN are NOT
            // NULL, while DATA and MANDANTTOKEN accept NULL.
            migrationBuilder.CreateTable(
                name: "TAB_DataStore",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "TEXT", nullable: false),
                    SENDED = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DIRECTION = table.Column<int>(type: "INTEGER", nullable: false),
                    TYPE = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    IDENTITYTOKEN = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    DATA = table.Column<string>(type: "TEXT", nullable: true),
                    MANDANTTOKEN = table.Column<string>(type: "TEXT", maxLength: 60, nullable: true)
                },
                constraints: table =>
                {
                    // The constraint name PK_TAB_DataStore is repeated in each BuildTargetModel
                    // below, so renaming it here would make the schema and the model disagree.
                    table.PrimaryKey("PK_TAB_DataStore", x => x.ID);
                });

            // AddTAB_DATASTORE_TAG drops this index by the name I_TAB_DATASTORE_SENDED, so the
            // name must stay as written.
            migrationBuilder.CreateIndex(
                name: "I_TAB_DATASTORE_SENDED",
                table: "TAB_DataStore",
                column: "SENDED");
        }

        /// <summary>
        /// Dropping the table also removes its index and discards every stored row.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "TAB_DataStore");
        }

        /// <summary>
        /// Each entity property is mapped to its upper-case column through HasColumnName. The
        /// types, lengths, nullability, key and index declared here must mirror what Up creates.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "5.0.11");

            modelBuilder.Entity("DataHub.Database.Entities.TabDataStore", b =>
                {
                    // With ValueGeneratedOnAdd on a Guid key, EF Core generates the ID on the
                    // client when an entity is added with an empty Guid. The later snapshots no
                    // longer carry this setting.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasColumnName("ID");

                    b.Property<string>("Data")
                        .HasColumnType("TEXT")
                        .HasColumnName("DATA");

                    b.Property<int>("Direction")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DIRECTION");

                    b.Property<string>("Identitytoken")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("IDENTITYTOKEN");

                    b.Property<string>("Mandanttoken")
                        .HasMaxLength(60)
                        .HasColumnType("TEXT")
                        .HasColumnName("MANDANTTOKEN");

                    b.Property<DateTime>("Sended")
                        .HasColumnType("TEXT")
                        .HasColumnName("SENDED");

                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("TYPE");

                    b.HasKey("Id")
                        .HasName("PK_TAB_DataStore");

                    b.HasIndex(new[] { "Sended" })
                        .HasDatabaseName("I_TAB_DATASTORE_SENDED");

                    b.ToTable("TAB_DataStore");
                });
#pragma warning restore 612, 618
        }
    }
}
