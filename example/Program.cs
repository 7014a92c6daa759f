// Plays the web API's part: registers a company and its user, signs the user in, saves one
// transaction as a Breeze client posts it and prints what the repository returns.
// Usage: dotnet run --project example -- [database file, TelroLixDB.db by default]
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using DORRERIA.DataAccess;
using DORRERIA.Model;
using Newtonsoft.Json.Linq;
using TelroLixDB;

// The configuration has to be in place before the first context below is made, and it sends every
// context to one SQLite file: the first command-line argument, or TelroLixDB.db. If the file does
// not exist, the first connection builds it from the embedded TelroLixDB.sql.
DbConfiguration.SetConfiguration(new TelroLixDbConfiguration(args.Length > 0 ? args[0] : "TelroLixDB.db"));

const string userName = "ann";
using (var authentication = new DORRERIAAuthenticationDb())
{
    // The user is added only when no user with this name exists, so the program can be run again
    // without making a second "ann". The user gets no CustomerId here; addCustomertoUser links it
    // further down.
    if (!authentication.User.Any(u => u.UserName == userName))
    {
        authentication.User.Add(new User { UserName = userName, Active = true });
        authentication.SaveChanges();
    }
}

// The debit account is saved as Type 1 and the credit account as Type 2. From which of these
// match, the tests expect findCustomerDuplicate to report 1, 2 or 3 (both) in its out value.
var registration = new RegCustomer
{
    CompanyName = "Acme Freight",
    DebitBank = 1, DebitAccount = "100200", DebitRouting = "021000021",
    CreditBank = 1, CreditAccount = "300400", CreditRouting = "021000021"
};
var repository = new DORRERIARepository();
// On a second run the accounts saved by the first run are found, so registration is skipped. The
// tests expect a CustomException instead when the debit and credit accounts belong to two
// different customers.
var customer = repository.findCustomerDuplicate(registration, out int matched);
if (customer != null)
{
    Console.WriteLine($"{customer.LegalName} is already registered (bank account types matched: {matched}).");
}
else
{
    customer = new Customer { LegalName = registration.CompanyName, Active = true };
    repository.createCustomer(customer);
    // The accounts read customer.Id, so they are built only after createCustomer has run, the same
    // order the registration test uses.
    repository.createBankAccounts(new List<BankAccount>
    {
        new BankAccount { CustomerId = customer.Id, BankId = registration.DebitBank, Number = registration.DebitAccount, RoutingNumber = registration.DebitRouting, Type = 1, Active = true },
        new BankAccount { CustomerId = customer.Id, BankId = registration.CreditBank, Number = registration.CreditAccount, RoutingNumber = registration.CreditRouting, Type = 2, Active = true }
    });
    repository.addCustomertoUser(customer, userName);
    Console.WriteLine($"Registered {customer.LegalName} as customer {customer.Id}.");
}

// SetUserInfo must come before SaveChanges: the save stamps this user's id on the entities it
// stores, and the transactions printed below show it as UserId.
repository.SetUserInfo(repository.getUsers().First(u => u.UserName == userName).Id);

// Only one company is registered here, so it bills itself.
var transaction = JObject.FromObject(new Transaction { Id = -1, Number = "INV-" + DateTime.Now.ToString("HHmmss"), Amount = 1250m, BizAreaId = 1, TransactionTypeId = 1, TransactionStatusId = (int)DORRERIARepository.EStatus.Pending, BillerId = customer.Id, PayorId = customer.Id });
// entityAspect is what the save reads. "Transaction:#DORRERIA.Model" is split at ":#" into the
// type DORRERIA.Model.Transaction, and "Added" is the EntityState it is attached in. The Id of -1
// is only the client's temporary key.
transaction["entityAspect"] = new JObject { ["entityTypeName"] = "Transaction:#DORRERIA.Model", ["entityState"] = "Added" };
var saved = repository.SaveChanges(new JObject { ["entities"] = new JArray(transaction) });
// The bundle holds one added entity, so KeyMappings has one entry: TempValue is the -1 sent, and
// RealValue is the key the database gave.
Console.WriteLine($"Saved transaction {saved.KeyMappings[0].RealValue} (client key {saved.KeyMappings[0].TempValue}).");

Console.WriteLine($"Current customer: {repository.getCurrent().LegalName}");
foreach (var t in repository.getCustomerTransactions())
    Console.WriteLine($"Transaction {t.Id}: {t.Number}, amount {t.Amount}, created {t.CreatedOn:yyyy-MM-dd HH:mm:ss} by user {t.UserId}");
var counts = repository.getTransactionCounts();
Console.WriteLine($"As biller: {counts.BillerAll} ({counts.BillerPending} pending); as payor: {counts.PayorAll} ({counts.PayorPending} pending)");
