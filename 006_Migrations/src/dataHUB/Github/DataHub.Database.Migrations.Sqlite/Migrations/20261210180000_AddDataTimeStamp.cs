using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using DataHub.Database.DBContext;

namespace DataHub.Database.Migrations.Sqlite.Migrations
{
    [DbContext(typeof(DataHubDBContext))]
    [Migration("20261210180000_AddDataTimeStamp")]
    public class AddDataTimeStamp : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<DateTime>(
                name: "DATATIMESTAMP",
                table: "TAB_DataStore",
                type: "TEXT",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "DATATIMESTAMP",
                table: "TAB_DataStore");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("Relational:Collation", "Latin1_General_CI_AS")
                .HasAnnotation("ProductVersion", "5.0.17");

            modelBuilder.Entity("DataHub.Database.Entities.TabDataStore", b =>
                {
                    b.Property<System.Guid>("Id")
                        .HasColumnType("TEXT")
                        .HasColumnName("ID");

                    b.Property<System.DateTime?>("DataTimeStamp")
                        .HasColumnType("TEXT")
                        .HasColumnName("DATATIMESTAMP");

                    b.Property<string>("Data")
                        .IsUnicode(false)
                        .HasColumnType("TEXT")
                        .HasColumnName("DATA");

                    b.Property<int>("Direction")
                        .HasColumnType("INTEGER")
                        .HasColumnName("DIRECTION");

                    b.Property<string>("Identitytoken")
                        .IsRequired()
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnType("TEXT")
                        .HasColumnName("IDENTITYTOKEN");

                    b.Property<string>("Mandanttoken")
                        .HasMaxLength(60)
                        .IsUnicode(false)
                        .HasColumnType("TEXT")
                        .HasColumnName("MANDANTTOKEN");

                    b.Property<System.DateTime>("Sended")
                        .HasColumnType("TEXT")
                        .HasColumnName("SENDED");

                    b.Property<string>("Tag")
                        .HasMaxLength(500)
                        .IsUnicode(false)
                        .HasColumnType("TEXT")
                        .HasColumnName("TAG");

                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(50)
                        .IsUnicode(false)
                        .HasColumnType("TEXT")
                        .HasColumnName("TYPE");

                    b.HasKey("Id")
                        .HasName("PK_TAB_DataStore");

                    b.HasIndex("Mandanttoken", "Type", "Sended")
                        .HasDatabaseName("I_TAB_DATASTORE_MANDANTTOKEN_TYPE_SENDED");

                    b.HasIndex("Type", "Direction", "Sended")
                        .HasDatabaseName("I_TAB_DATASTORE_TYPE_SENDED");

                    b.HasIndex("Type", "Direction", "Mandanttoken", "Identitytoken", "Sended")
                        .HasDatabaseName("I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED");

                    b.ToTable("TAB_DataStore");
                });
#pragma warning restore 612, 618
        }
    }
}
