using System;
using DataHub.Database.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace DataHub.Database.DBContext
{
    public class DataHubDBContext : DbContext
    {
        #region Konstruktor
        public DataHubDBContext(DbContextOptions<DataHubDBContext> options)
            : base(options)
        {
        }

        protected DataHubDBContext(DbContextOptions options)
            : base(options)
        {
        }
        #endregion

        public virtual DbSet<TabDataStore> TabDataStores { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<TabDataStore>(entity =>
            {
                entity.ToTable("TAB_DataStore");

                entity.HasKey(e => e.Id)
                    .HasName("PK_TAB_DataStore");

                entity.HasIndex(e => new { e.Mandanttoken, e.Type, e.Sended })
                    .HasDatabaseName("I_TAB_DATASTORE_MANDANTTOKEN_TYPE_SENDED");

                entity.HasIndex(e => new { e.Type, e.Direction, e.Sended })
                    .HasDatabaseName("I_TAB_DATASTORE_TYPE_SENDED");

                entity.HasIndex(e => new { e.Type, e.Direction, e.Mandanttoken, e.Identitytoken, e.Sended })
                    .HasDatabaseName("I_TAB_DATASTORE_MANDANTTOKEN_TYPE_IDENTITY_SENDED");

                entity.Property(e => e.Id)
                    .ValueGeneratedNever()
                    .HasColumnName("ID");

                entity.Property(e => e.Sended)
                    .HasColumnName("SENDED");

                entity.Property(e => e.Direction)
                    .HasColumnName("DIRECTION");

                entity.Property(e => e.Type)
                    .IsRequired()
                    .HasMaxLength(50)
                    .IsUnicode(false)
                    .HasColumnName("TYPE");

                entity.Property(e => e.Identitytoken)
                    .IsRequired()
                    .HasMaxLength(50)
                    .IsUnicode(false)
                    .HasColumnName("IDENTITYTOKEN");

                entity.Property(e => e.Data)
                    .IsUnicode(false)
                    .HasColumnName("DATA");

                entity.Property(e => e.Mandanttoken)
                    .HasMaxLength(60)
                    .IsUnicode(false)
                    .HasColumnName("MANDANTTOKEN");

                entity.Property(e => e.Tag)
                    .HasMaxLength(500)
                    .IsUnicode(false)
                    .HasColumnName("TAG");

                var dataTimeStamp = entity.Property(e => e.DataTimeStamp)
                    .HasColumnName("DATATIMESTAMP");

                // SQLite kann DateTimeOffset nicht vergleichen: als UTC-Zeitpunkt speichern
                if (Database.ProviderName == "Microsoft.EntityFrameworkCore.Sqlite")
                {
                    dataTimeStamp.HasConversion(new ValueConverter<DateTimeOffset, DateTime>(
                        v => v.UtcDateTime,
                        v => new DateTimeOffset(DateTime.SpecifyKind(v, DateTimeKind.Utc))));
                }
            });
        }
    }
}
