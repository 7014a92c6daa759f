/*
 * Tests adding, updating and removing transaction attachments through DORRERIARepository, and the
 * audit fields that saving stamps. Each test makes a company and a transaction, acts through one
 * repository, then reads back through a new DORRERIARepository instead of the one that made the
 * change.
 */
using System;
using System.Linq;
using System.Threading;
using DORRERIA.DataAccess;
using DORRERIA.Model;
using Xunit;

namespace DORRERIA.Tests
{
    public class AttachmentTests : DatabaseTest
    {
        [Fact]
        public void Attachments_AreAddedUpdatedAndRemoved()
        {
            var acme = Company("Acme");
            var transaction = Txn(acme, acme, 1);
            var repository = new DORRERIARepository();
            var first = new TransactionAttachment { TransactionId = transaction.Id, FilePath = "first.pdf", Active = true };

            Assert.True(repository.AddTransactionAttachment(first));
            repository.AddTransactionAttachment(new TransactionAttachment { TransactionId = transaction.Id, FilePath = "second.pdf", Active = true });
            // With two attachments on one transaction, getAttachmentByTxnId is expected to return
            // the later one, second.pdf.
            Assert.Equal("second.pdf", repository.getAttachmentByTxnId(transaction.Id).FilePath);

            // The update passes a new object carrying only Id and the two flags; reading back
            // expects both flags to have been saved to the row.
            Assert.True(repository.UpdateTransactionAttachment(new TransactionAttachment { Id = first.Id, Active = false, ViewableByOtherParty = true }));
            var updated = new DORRERIARepository().getAttachmentById(first.Id).Single();
            Assert.False(updated.Active);
            Assert.True(updated.ViewableByOtherParty);

            Assert.True(repository.RemoveTransactionAttachment(first.Id));
            // After first.pdf is removed, getAttachments is expected to hold only second.pdf.
            Assert.Equal("second.pdf", Assert.Single(new DORRERIARepository().getAttachments()).FilePath);
        }

        [Fact]
        public void SaveChanges_StampsAuditedEntitiesWithTheUserAndCreatedOnOnlyWhenAdded()
        {
            var acme = Company("Acme");
            var user = UserOf(acme);
            var transaction = Txn(acme, acme, 1);
            var repository = new DORRERIARepository();
            repository.SetUserInfo(user.Id);
            var attachment = new TransactionAttachment { TransactionId = transaction.Id, FilePath = "a.pdf" };
            // Taken before the save so that InRange can bound the stamped times from both sides.
            var before = DateTime.Now;

            repository.AddTransactionAttachment(attachment);
            Assert.Equal(user.Id, attachment.UserId);
            Assert.InRange(attachment.CreatedOn, before, DateTime.Now);
            Assert.InRange(attachment.ModifiedOn, before, DateTime.Now);

            var createdOn = attachment.CreatedOn;
            var addedOn = attachment.ModifiedOn;
            // The pause lets the clock move on, so the update's ModifiedOn can be strictly later
            // than the one set when the attachment was added.
            Thread.Sleep(20);
            repository.UpdateTransactionAttachment(new TransactionAttachment { Id = attachment.Id, Active = true });
            var saved = new DORRERIARepository().getAttachmentById(attachment.Id).Single();
            // CreatedOn is set only when an entity is added, so the update must leave it unchanged
            // while ModifiedOn moves forward.
            Assert.Equal(createdOn, saved.CreatedOn);
            Assert.True(saved.ModifiedOn > addedOn);
            // The customer's ModifiedOn is expected to stay default(DateTime): saving the
            // attachment touches the audit fields of no other entity.
            Assert.Equal(default(DateTime), new DORRERIARepository().getCustomerById(acme.Id).ModifiedOn);
        }
    }
}
