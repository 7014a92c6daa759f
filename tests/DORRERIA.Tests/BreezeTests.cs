/*
 * Tests the repository's Breeze side: its metadata, read as JSON, and save bundles whose entities
 * each carry an entityAspect naming their type and state. Each test reads results back through a
 * new DORRERIARepository.
 */
using System;
using System.Linq;
using DORRERIA.DataAccess;
using DORRERIA.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DORRERIA.Tests
{
    public class BreezeTests : DatabaseTest
    {
        private static JObject Entity(object entity, string state)
        {
            // The type name is the class name plus ":#DORRERIA.Model", so this helper only builds
            // bundles for types in that namespace. For example, Transaction becomes
            // "Transaction:#DORRERIA.Model".
            var json = JObject.FromObject(entity);
            json["entityAspect"] = new JObject { ["entityTypeName"] = entity.GetType().Name + ":#DORRERIA.Model", ["entityState"] = state };
            return json;
        }

        [Fact]
        public void Metadata_NamesTheEntityTypesAndTheirKeys()
        {
            // The metadata is the conceptual Schema element turned into JSON by Json.NET, so the
            // root key is "Schema" and XML attributes show up with an "@" prefix.
            var schema = JObject.Parse(new DORRERIARepository().Metadata)["Schema"];

            var types = schema["EntityType"].ToDictionary(t => (string)t["@Name"]);
            // Transaction has a single key property, so PropertyRef is one JSON object; Json.NET
            // writes repeated elements such as Customer's Property as an array.
            Assert.Equal("Id", (string)types["Transaction"]["Key"]["PropertyRef"]["@Name"]);
            Assert.Contains(types["Customer"]["Property"], p => (string)p["@Name"] == "LegalName");
        }

        [Fact]
        public void SaveChanges_AddsModifiesAndStampsTheBundlesEntities()
        {
            var acme = Company("Acme");
            var other = Company("Other");
            var user = UserOf(acme);
            var repository = new DORRERIARepository();
            repository.SetUserInfo(user.Id);
            // The rename exists only in memory; it reaches the database only through the Modified
            // entry in the bundle.
            acme.LegalName = "Acme Ltd";
            var transaction = new Transaction { Id = -1, Number = "T-9", Amount = 25m, BizAreaId = 1, TransactionTypeId = 1, BillerId = acme.Id, PayorId = other.Id };
            var bundle = new JObject { ["entities"] = new JArray(Entity(transaction, "Added"), Entity(acme, "Modified")) };

            var result = repository.SaveChanges(bundle);

            // Only the Added transaction gets a key mapping; the Modified customer has none.
            var mapping = Assert.Single(result.KeyMappings);
            Assert.Equal(-1, mapping.TempValue);
            var saved = new DORRERIARepository().getTransactionById((int)mapping.RealValue).Single();
            // UserId comes from SetUserInfo and is stamped on the transaction during the save.
            Assert.Equal(("T-9", user.Id), (saved.Number, saved.UserId));
            Assert.True(saved.CreatedOn > DateTime.Now.AddMinutes(-1));
            Assert.Equal("Acme Ltd", new DORRERIARepository().getCustomerById(acme.Id).LegalName);
        }

        [Fact]
        public void SaveChanges_RemovesADeletedEntity()
        {
            var acme = Company("Acme");
            var comment = Add(new TransactionComment { TransactionId = Txn(acme, acme, 1).Id, Comment = "Wrong" });

            // A Deleted entry that carries the comment's key removes its row, and no SetUserInfo
            // is needed for this.
            new DORRERIARepository().SaveChanges(new JObject { ["entities"] = new JArray(Entity(comment, "Deleted")) });

            Assert.Empty(new DORRERIARepository().getTransactionComments());
        }
    }
}
