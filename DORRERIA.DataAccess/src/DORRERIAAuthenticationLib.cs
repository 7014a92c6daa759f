/*
 * Entity Framework context over the User table, plus a holder for a customer's company name and
 * debit and credit bank, account and routing values. With proxies and lazy loading off, queried
 * users come back as plain objects whose related data is never loaded on access.
 */
using DORRERIA.Model;
using System.Collections.Generic;

namespace DORRERIA.DataAccess
{
    public class DORRERIAAuthenticationDb : System.Data.Entity.DbContext
    {
        public System.Data.Entity.DbSet<User> User { get; set; }

        /// <summary>
        /// Connection string or database name comes from "TelroLixDB".
        /// </summary>
        public DORRERIAAuthenticationDb() : base("TelroLixDB")
        {
            //Disable lazy loading and proxies; per instance, as OnModelCreating runs only once.

            this.Configuration.ProxyCreationEnabled = false;
            this.Configuration.LazyLoadingEnabled = false;
        }

        static DORRERIAAuthenticationDb()
        {
            // A null initializer means the schema is never created or migrated here, so the
            // database must already exist.
            System.Data.Entity.Database.SetInitializer<DORRERIAAuthenticationDb>(null);
        }
        protected override void OnModelCreating(System.Data.Entity.DbModelBuilder modelBuilder)
        {
            // Maps the User entity to a table named User rather than Users.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();
        }
    }

    public class RegCustomer
    {
        public string CompanyName { get; set; }
        public int DebitBank { get; set; }
        public string DebitAccount { get; set; }
        public string DebitRouting { get; set; }
        public int CreditBank { get; set; }
        public string CreditAccount { get; set; }
        public string CreditRouting { get; set; }
    }
}
