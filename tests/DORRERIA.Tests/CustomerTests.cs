/*
 * Tests users, registering a customer with duplicate detection by bank account, profile updates,
 * what happens with unknown ids, and the reference-data readers. Registration holds one company's
 * debit account (type 1) and credit account (type 2). Tests steer findCustomerDuplicate by placing
 * accounts with these numbers on customers; its out value tells which types matched: 1 for debit,
 * 2 for credit, 3 for both. Results are read back through new repositories, not the one that saved
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using DORRERIA.DataAccess;
using DORRERIA.Model;
using Xunit;

namespace DORRERIA.Tests
{
    public class CustomerTests : DatabaseTest
    {
        /// <summary>
        /// Shared by several tests and never changed, so each test sees the same numbers.
        /// </summary>
        private static readonly RegCustomer Registration = new RegCustomer
        {
            CompanyName = "Acme",
            DebitBank = 1, DebitAccount = "D-100", DebitRouting = "R-1",
            CreditBank = 1, CreditAccount = "C-200", CreditRouting = "R-1"
        };

        /// <summary>
        /// Every account uses bank 1 and routing R-1, the same as Registration, so only the number
        /// and the type decide what is matched.
        /// </summary>
        private static BankAccount Account(Customer owner, string number, int type)
        {
            return new BankAccount { CustomerId = owner.Id, BankId = 1, Number = number, RoutingNumber = "R-1", Type = type };
        }

        [Fact]
        public void Users_AreReadPerCustomer_AndByTheAuthenticationDb()
        {
            var acme = Company("Acme");
            // Add returns the first entity it is given, since ann.Id is later used to read back
            // "ann".
            var ann = Add(new User { UserName = "ann", CustomerId = acme.Id, Active = true },
                new User { UserName = "bob", CustomerId = acme.Id, Active = true });
            // A third user on another company: getUsers is expected to count all 3, while the
            // per-customer counts for acme stay at 2.
            UserOf(Company("Other"));
            var repository = new DORRERIARepository();

            Assert.Equal(3, repository.getUsers().Count());
            Assert.Equal("ann", repository.GetUserById(ann.Id).UserName);
            // GetUserById is expected to leave the Customer navigation unloaded, even though
            // CustomerId is set.
            Assert.Null(repository.GetUserById(ann.Id).Customer);
            // The Managers group for acme is expected to hold both acme users and not the other
            // company's user.
            Assert.Equal(new[] { "ann", "bob" }, repository.UsersToNotify(acme.Id, DORRERIARepository.EGroupNotify.Managers).Select(u => u.UserName).OrderBy(n => n));
            Assert.Equal(2, repository.UsersCountFromCustomer(acme.Id));
            // The authentication context reads the same User rows the repository does.
            using (var authentication = new DORRERIAAuthenticationDb())
                Assert.Equal(acme.Id, authentication.User.Single(u => u.UserName == "bob").CustomerId);
        }

        [Fact]
        public void Registration_CreatesTheCustomerItsAccountsAndLinksTheUser()
        {
            var ann = Add(new User { UserName = "ann", Active = true });
            var repository = new DORRERIARepository();
            repository.SetUserInfo(ann.Id);
            int matched;
            // Nothing is registered yet, so no duplicate is found.
            Assert.Null(repository.findCustomerDuplicate(Registration, out matched));

            var customer = new Customer { LegalName = Registration.CompanyName, Active = true };
            repository.createCustomer(customer);
            // createCustomer runs first because Account reads customer.Id.
            repository.createBankAccounts(new List<BankAccount> { Account(customer, Registration.DebitAccount, 1), Account(customer, Registration.CreditAccount, 2) });
            var user = repository.addCustomertoUser(customer, "ann");

            Assert.Equal(customer.Id, user.CustomerId);
            var later = new DORRERIARepository();
            Assert.Equal("Acme", later.findCustomerDuplicate(Registration, out matched).LegalName);
            // Both registered accounts now belong to acme, so both types match and the out value
            // is 3.
            Assert.Equal(3, matched);
            Assert.Equal(1, later.UsersCountFromCustomer(customer.Id));
        }

        [Theory]
        [InlineData(true, false, 1)]
        [InlineData(false, true, 2)]
        public void findCustomerDuplicate_TellsWhichAccountTypeMatched(bool debitHeld, bool creditHeld, int expected)
        {
            var acme = Company("Acme");
            if (debitHeld) Add(Account(acme, Registration.DebitAccount, 1));
            if (creditHeld) Add(Account(acme, Registration.CreditAccount, 2));
            int matched;

            Assert.Equal(acme.Id, new DORRERIARepository().findCustomerDuplicate(Registration, out matched).Id);
            Assert.Equal(expected, matched);
        }

        [Fact]
        public void findCustomerDuplicate_WhenTheAccountsBelongToTwoCustomers_Throws()
        {
            Add(Account(Company("Acme"), Registration.DebitAccount, 1));
            Add(Account(Company("Other"), Registration.CreditAccount, 2));
            int matched;

            // When the debit and credit accounts belong to two different customers, no single
            // customer is returned; the call throws BankAccountAlreadyAssigned instead.
            var error = Assert.Throws<CustomException>(() => new DORRERIARepository().findCustomerDuplicate(Registration, out matched));
            Assert.Equal(ErrorCodes.BankAccountAlreadyAssigned, error.errorCode);
        }

        [Fact]
        public void updateCustomerInfo_SavesTheProfile()
        {
            var acme = Company("Acme");
            var state = Add(new State { Name = "Texas" });

            // Arguments in order: customer id, legal name and address, then four values not
            // checked here, then city name, state id, zip and phone extension. The assertion below
            // reads back only these six.
            Assert.True(new DORRERIARepository().updateCustomerInfo(acme.Id, "Acme Ltd", "1 Main St", "555-0100", "555-0101", "Acme", "12-345", "Austin", state.Id, "78701", "12"));

            var saved = new DORRERIARepository().getCustomerById(acme.Id);
            Assert.Equal(new object[] { "Acme Ltd", "1 Main St", "Austin", state.Id, "78701", "12" },
                new object[] { saved.LegalName, saved.Address, saved.CityName, saved.StateId, saved.ZipPostal, saved.PhoneExt });
        }

        [Fact]
        public void UnknownIds_ChangeNothing()
        {
            var acme = Company("Acme");
            var repository = new DORRERIARepository();
            repository.AddTransactionAttachment(new TransactionAttachment { TransactionId = Txn(acme, acme, 1).Id, FilePath = "a.pdf" });

            // An unknown customer id makes updateCustomerInfo return false.
            Assert.False(repository.updateCustomerInfo(999, "Name", null, null, null, null, null, null, 1, null, null));
            // Removing an unknown attachment id still returns true, but the single attachment is
            // left in place.
            Assert.True(repository.RemoveTransactionAttachment(999));
            Assert.Single(new DORRERIARepository().getAttachments());
        }

        [Fact]
        public void ReferenceData_IsReadWholeAndById()
        {
            var bizArea = Add(new BizArea { BizAreaDescription = "Freight" });
            var type = Add(new TransactionType());
            var status = Add(new TransactionStatus());
            var country = Add(new Country { Name = "USA" });
            var state = Add(new State { Name = "Texas", CountryId = country.Id });
            var city = Add(new City { Name = "Austin", StateId = state.Id, CountryId = country.Id });
            var bank = Add(new Bank());
            // One row of each reference type is added, so every whole-table reader below is
            // expected to return exactly 1.
            Add(new DORRERIATask());
            var repository = new DORRERIARepository();

            Assert.Equal("Freight", repository.getBizAreasById(bizArea.Id).BizAreaDescription);
            Assert.Equal(type.Id, repository.getTransactionTypeById(type.Id).Id);
            // getTransactionStatusById returns a sequence, hence Single; the other readers by id
            // return one entity.
            Assert.Equal(status.Id, repository.getTransactionStatusById(status.Id).Single().Id);
            Assert.Equal("Austin", repository.getCityById(city.Id).Name);
            Assert.Equal("Texas", repository.getStateById(state.Id).Name);
            Assert.Equal(bank.Id, repository.getBankById(bank.Id).Id);
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 1 }, new[] { repository.getBizAreas().Count(), repository.getTransactionTypes().Count(),
                repository.getTransactionStatuses().Count(), repository.getCities().Count(), repository.getCountries().Count(),
                repository.getStates().Count(), repository.getBanks().Count(), repository.getTasks().Count() });
        }
    }
}
