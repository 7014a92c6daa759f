/*
 * Checks how DORRERIARepository.SetUserInfo picks the current customer from a user id, and how the
 * repository then reads that customer's network from rows the DatabaseTest helpers insert.
 */
using System.Linq;
using DORRERIA.DataAccess;
using Xunit;

namespace DORRERIA.Tests
{
    public class SignInAndNetworkTests : DatabaseTest
    {
        [Fact]
        public void SetUserInfo_ScopesTheRepositoryToTheUsersCustomer()
        {
            var acme = Company("Acme");
            var repository = new DORRERIARepository();
            repository.SetUserInfo(UserOf(acme).Id);

            Assert.Equal(acme.Id, repository.getCurrent().Id);
        }

        [Fact]
        public void SetUserInfo_WithAnUnknownOrInactiveUser_LeavesNoScope()
        {
            var acme = Company("Acme");
            Txn(acme, acme, 1);
            var repository = new DORRERIARepository();
            // Both an inactive user and an id with no row must leave no current customer. The
            // customer lists then come back null, while the transaction list comes back empty even
            // though Acme has a transaction.
            repository.SetUserInfo(UserOf(acme, active: false).Id);
            repository.SetUserInfo(999);

            Assert.Null(repository.getCustomers());
            Assert.Null(repository.getBillers());
            Assert.Empty(repository.getCustomerTransactions());
        }

        [Fact]
        public void CustomerNetwork_SplitsRelatedCustomersIntoBillersAndPayors()
        {
            var acme = Company("Acme");
            var biller = Company("Biller");
            var payor = Company("Payor");
            var stranger = Company("Stranger");
            // Relation type 1 puts the related company among the billers and type 2 among the
            // payors, as the assertions below expect.
            Relate(acme, biller, 1);
            Relate(acme, payor, 2);
            var repository = new DORRERIARepository();
            repository.SetUserInfo(UserOf(acme).Id);

            // getCustomers includes Acme itself plus both related companies. Names are sorted
            // before comparing because this test does not fix their order.
            Assert.Equal(new[] { "Acme", "Biller", "Payor" }, repository.getCustomers().Select(c => c.LegalName).OrderBy(n => n));
            Assert.Equal("Biller", Assert.Single(repository.getBillers()).LegalName);
            Assert.Equal("Payor", Assert.Single(repository.getPayors()).LegalName);
            Assert.Equal(3, repository.getAllCustomers().Count());
            // getCustomerById is not limited to the network: Stranger has no relation, yet it is
            // found.
            Assert.Equal("Stranger", repository.getCustomerById(stranger.Id).LegalName);
            Assert.Equal(2, repository.getCustomerRelations().Count());
        }
    }
}
