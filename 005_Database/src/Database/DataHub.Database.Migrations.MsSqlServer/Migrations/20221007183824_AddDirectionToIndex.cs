/*
 * Adds the DIRECTION column to two existing indexes on TAB_DataStore while keeping their names,
 * and Down puts back the earlier column lists. Both directions drop the indexes before recreating
 * them, because an index name must be unique on its table and cannot be reused while the old index
 * exists. BuildTargetModel records the model after the change, in which
 * I_TAB_DATASTORE_MANDANTTOKEN_TYPE_SENDED is untouched.
 */
using System;
using DataHub.Database.DBContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DataHub.Database.Migrations.MsSqlServer.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(DataHubDBContext))]
    [Migration("20221007183824_AddDirectionToIndex")]
    public class AddDirectionToIndex : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both drops come before both creates, so while the new indexes build, the table
            // briefly has only the MANDANTTOKEN_TYPE_SENDED index and the primary key.
            migrationBuilder.DropIndex(
                name: "I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED",
                table: "TAB_DataStore");

            migrationBuilder.DropIndex(
                name: "I_TAB_DATASTORE_TYPE_SENDED",
                table: "TAB_DataStore");

            // The key order is TYPE, DIRECTION, MANDANTTOKEN, IDENTITYTOKEN, SENDED. A query that
            // fixes all four equality columns can therefore seek straight to a SENDED range, for
            // example TYPE 'A', DIRECTION 1, both tokens set and SENDED after a given time.
            migrationBuilder.CreateIndex(
                name: "I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED",
                table: "TAB_DataStore",
                columns: new[] { "TYPE", "DIRECTION", "MANDANTTOKEN", "IDENTITYTOKEN", "SENDED" });

            // A filter such as TYPE = 'A' AND DIRECTION = 2 with a SENDED range now seeks on all
            // three keys, where the old TYPE, SENDED index had to check DIRECTION row by row
            // within the range.
            migrationBuilder.CreateIndex(
                name: "I_TAB_DATASTORE_TYPE_SENDED",
                table: "TAB_DataStore",
                columns: new[] { "TYPE", "DIRECTION", "SENDED" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up: it drops the widened indexes and recreates them with their former
            // column lists.
            migrationBuilder.DropIndex(
                name: "I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED",
                table: "TAB_DataStore");

            migrationBuilder.DropIndex(
                name: "I_TAB_DATASTORE_TYPE_SENDED",
                table: "TAB_DataStore");

            // These column lists are the ones RemoveTabSystem's model records for the same index
            // names.
            migrationBuilder.CreateIndex(
                name: "I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED",
                table: "TAB_DataStore",
                columns: new[] { "TYPE", "MANDANTTOKEN", "IDENTITYTOKEN", "SENDED" });

            migrationBuilder.CreateIndex(
                name: "I_TAB_DATASTORE_TYPE_SENDED",
                table: "TAB_DataStore",
                columns: new[] { "TYPE", "SENDED" });
        }

        /// <inheritdoc />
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

                    // This index keeps Mandanttoken first and gains no Direction column, as Up
                    // leaves it alone.
                    b.HasIndex("Mandanttoken", "Type", "Sended")
                        .HasDatabaseName("I_TAB_DATASTORE_MANDANTTOKEN_TYPE_SENDED");

                    // The model entries use property names, which map to TYPE, DIRECTION and
                    // SENDED through HasColumnName above.
                    b.HasIndex("Type", "Direction", "Sended")
                        .HasDatabaseName("I_TAB_DATASTORE_TYPE_SENDED");

                    b.HasIndex("Type", "Direction", "Mandanttoken", "Identitytoken", "Sended")
                        .HasDatabaseName("I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED");

                    b.ToTable("TAB_DataStore", (string)null);
                });
        }
    }
}
