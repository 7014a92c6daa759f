/*
 * Base class for the database tests. The static constructor points Entity Framework at a
 * configuration built on one database file, and each test's constructor deletes that file. The
 * helpers then insert customers, users, relations and transactions through DORRERIADbContext
 * before a test builds its repository. The assembly attribute turns off parallel runs, because
 * every test shares the same file name.
 */
using System.Data.Entity;
using System.IO;
using DORRERIA.DataAccess;
using DORRERIA.Model;
using TelroLixDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORRERIA.Tests
{
    /// <summary>
    /// Sets the TelroLixDB stand-in once per process and gives each test a fresh database file.
    /// </summary>
    public abstract class DatabaseTest
    {
        private const string DatabaseFile = "TelroLixDB.tests.db";

        static DatabaseTest()
        {
            DbConfiguration.SetConfiguration(new TelroLixDbConfiguration(DatabaseFile));
        }

        protected DatabaseTest()
        {
            // File.Delete does not throw when the file is absent, so the first test in a run
            // starts the same way as later ones.
            File.Delete(DatabaseFile);
        }

        /// <summary>Adds the rows in one save and returns the first.</summary>
        protected static T Add<T>(T first, params object[] more) where T : class
        {
            using (var db = new DORRERIADbContext())
            {
                db.Set<T>().Add(first);
                // Each extra row goes to the set of its runtime type, so one call can insert rows
                // of mixed entity types.
                foreach (var row in more)
                    db.Set(row.GetType()).Add(row);
                db.SaveChanges();
            }
            return first;
        }

        protected static Customer Company(string name)
        {
            return Add(new Customer { LegalName = name, Active = true });
        }

        protected static User UserOf(Customer customer, bool active = true)
        {
            // The customer must already be saved so that its Id is set; for example, Acme gives
            // the user name Acme.user.
            return Add(new User { UserName = customer.LegalName + ".user", CustomerId = customer.Id, Active = active });
        }

        protected static void Relate(Customer from, Customer to, int relationTypeId)
        {
            Add(new CustomerRelation { CustomerId = from.Id, Customer1Id = to.Id, RelationTypeId = relationTypeId });
        }

        protected static Transaction Txn(Customer biller, Customer payor, int statusId, string number = "T-1")
        {
            // Amount, business area and transaction type are fixed, so only the two parties, the
            // status and the number vary between calls.
            return Add(new Transaction { Number = number, Amount = 10m, BizAreaId = 1, TransactionTypeId = 1, BillerId = biller.Id, PayorId = payor.Id, TransactionStatusId = statusId });
        }
    }
}
