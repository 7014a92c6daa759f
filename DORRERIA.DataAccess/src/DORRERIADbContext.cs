/*
 * Configures the Entity Framework 6 context over a named connection and stamps audit fields on
 * save. The constructor turns off proxies and lazy loading, the static constructor turns off
 * database initialization, and OnModelCreating keeps table names unpluralized. Callers set
 * AuditUserId before SaveChanges, which writes it and the current time onto every added, modified
 * or deleted IPABAudit entity and then saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using DORRERIA.Model;

namespace DORRERIA.DataAccess
{
    public class DORRERIADbContext : DbContext
    {
        public DORRERIADbContext()
            :base("TelroLixDB")
        {
            // Entities are plain objects with no lazy loading, so navigation properties stay empty
            // unless a query includes them. Set per instance: OnModelCreating runs only once.
            Configuration.ProxyCreationEnabled = false;
            Configuration.LazyLoadingEnabled = false;
        }
        static DORRERIADbContext()
        {
            // Passing null disables the initializer, so EF never creates or alters the database;
            // the schema must already exist and match the model.
            Database.SetInitializer<DORRERIADbContext>(null);
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, the Transaction entity would map to a table named Transactions;
            // removing the convention maps each entity to a table named after its class.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();
        }

        /// <summary>
        /// Stays 0 until a caller sets it, and each audited entity saved afterwards takes this
        /// value as UserId.
        /// </summary>
        public int AuditUserId { get; set; }
        /// <summary>
        /// Entities that do not implement IPABAudit pass through untouched; for the rest,
        /// ModifiedOn and UserId are refreshed for any state, while CreatedOn is set only when the
        /// entity is new.
        /// </summary>
        private void UpdateAuditFields(object ent, EntityState state)
        {
            var entity = ent as IPABAudit;
            if (entity != null)
            {
                entity.ModifiedOn = DateTime.Now;
                entity.UserId = AuditUserId;
                if (state == EntityState.Added)
                    entity.CreatedOn = DateTime.Now;
            }
        }

        /// <summary>
        /// Once detached, the entity is no longer tracked, so SaveChanges neither writes nor audits
        /// its later changes.
        /// </summary>
        public void Detach(object entity)
        {
            ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.Detach(entity);
        }

        public override int SaveChanges()
        {
            var entities =
                from e in ChangeTracker.Entries()
                where e.State == EntityState.Added
                    || e.State == EntityState.Modified
                    || e.State == EntityState.Deleted
                select new { e.State, e.Entity };
            // ToList takes a snapshot of the tracked entries, so the audit stamps are all applied
            // before base.SaveChanges writes them in the same call.
            entities.ToList().ForEach(c =>
            {
                UpdateAuditFields(c.Entity, c.State);

            });
            return base.SaveChanges();
        }
        public DbSet<Transaction> Transactions { get; set; }
        public DbSet<TransactionRelatedNumber> TransactionRelatedNumbers { get; set; }
        public DbSet<TransactionDisputeDetail> TransactionDisputeDetails { get; set; }
        public DbSet<BizArea> BizAreas { get; set; }
        public DbSet<TransactionType> TransactionTypes { get; set; }
        public DbSet<TransactionStatus> TransactionStatuses { get; set; }
        public DbSet<Customer> Customers { get; set; }
        public DbSet<CustomerRelation> CustomerRelations { get; set; }
        public DbSet<User> User { get; set; }
        public DbSet<DisputeCategory> DisputeCategories { get; set; }
        public DbSet<DisputeReason> DisputeReasons { get; set; }
        public DbSet<TransactionHistory> TransactionHistory { get; set; }
        public DbSet<TransactionAttachment> Attachment { get; set; }
        public DbSet<City> City { get; set; }
        public DbSet<Country> Country { get; set; }
        public DbSet<State> State { get; set; }
        public DbSet<TransactionComment> TransactionComments { get; set; }
        public DbSet<DORRERIATask> Tasks { get; set; }
        public DbSet<BankAccount> BankAccount { get; set; }
        public DbSet<Bank> Bank { get; set; }
    }

}
