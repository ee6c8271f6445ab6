/*
 * Applying Up creates the TAB_DataStore and TAB_System tables, adds three composite indexes on
 * TAB_DataStore, and then passes the private name and password fields to the CreateLogin and
 * CreateUser extensions. Down drops the two tables. The other half of this partial class carries
 * the Migration attribute and the target model that EF Core stores for this step.
 */
using System;
using DataHub.Database.Extensions;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DataHub.Database.Migrations.MsSqlServer.Migrations
{
    /// <summary>
    /// Database migration V2
    /// </summary>
    public partial class InitialCreateV2 : Migration
    {
        /// <summary>
        /// Passed to CreateLogin and again to CreateUser, so the user is created against this login
        /// name.
        /// </summary>
        private readonly string _Login = "APP_DATAHUB";
        private readonly string _User = "APP_DATAHUB";
        /// <summary>
        /// Handed to CreateLogin together with _Login.
        /// </summary>
        private readonly string _Password = "<password>";
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ID has no database default, so every insert must supply the GUID. TYPE and
            // IDENTITYTOKEN are NOT NULL non-Unicode varchar columns.
            migrationBuilder.CreateTable(
                name: "TAB_DataStore",
                columns: table => new
                {
                    ID = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    SENDED = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DIRECTION = table.Column<int>(type: "int", nullable: false),
                    TYPE = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: false),
                    IDENTITYTOKEN = table.Column<string>(type: "varchar(50)", unicode: false, maxLength: 50, nullable: false),
                    DATA = table.Column<string>(type: "varchar(max)", unicode: false, nullable: true),
                    MANDANTTOKEN = table.Column<string>(type: "varchar(60)", unicode: false, maxLength: 60, nullable: true),
                    TAG = table.Column<string>(type: "varchar(500)", unicode: false, maxLength: 500, nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TAB_DataStore", x => x.ID);
                });

            // When an insert omits S_LASTMODIFIER, the database fills in 'unknown'.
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

            // None of the indexes is unique. A seek on this one needs TYPE first, then
            // MANDANTTOKEN and IDENTITYTOKEN, with SENDED last for range scans.
            migrationBuilder.CreateIndex(
                name: "I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED",
                table: "TAB_DataStore",
                columns: new[] { "TYPE", "MANDANTTOKEN", "IDENTITYTOKEN", "SENDED" });

            migrationBuilder.CreateIndex(
                name: "I_TAB_DATASTORE_MANDANTTOKEN_TYPE_SENDED",
                table: "TAB_DataStore",
                columns: new[] { "MANDANTTOKEN", "TYPE", "SENDED" });

            // Serves filters on TYPE alone, or on TYPE plus a SENDED range, without MANDANTTOKEN.
            migrationBuilder.CreateIndex(
                name: "I_TAB_DATASTORE_TYPE_SENDED",
                table: "TAB_DataStore",
                columns: new[] { "TYPE", "SENDED" });

            // CreateUser receives _Login, so the login is created first.
            migrationBuilder.CreateLogin(_Login, _Password);
            migrationBuilder.CreateUser(_User, _Login);
        }

        /// <summary>
        /// Dropping TAB_DataStore also removes its three indexes.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "TAB_DataStore");

            migrationBuilder.DropTable(
                name: "TAB_System");
        }
    }
}
