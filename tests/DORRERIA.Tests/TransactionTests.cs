/*
 * Checks the repository's transaction reads: the current customer's transactions with their
 * attachments, counts per role and status, and dispute and comment lookups by transaction id and
 * by their own id. The dispute and comment tests never call SetUserInfo, so those reads run with
 * no current customer.
 */
using System.Linq;
using DORRERIA.DataAccess;
using DORRERIA.Model;
using Xunit;

namespace DORRERIA.Tests
{
    public class TransactionTests : DatabaseTest
    {
        [Fact]
        public void getCustomerTransactions_ReturnsTheCustomersTransactionsWithAttachments()
        {
            var acme = Company("Acme");
            var other = Company("Other");
            var mine = Txn(acme, other, 1);
            // Acme takes no part in this transaction, so it must not appear in Acme's list.
            Txn(other, other, 1, "T-2");
            Add(new TransactionAttachment { TransactionId = mine.Id, FilePath = "invoice.pdf" },
                new TransactionRelatedNumber { TransactionId = mine.Id, Number = "R-1" },
                new TransactionHistory { TransactionId = mine.Id, Action = "Created" });
            var repository = new DORRERIARepository();
            repository.SetUserInfo(UserOf(acme).Id);

            // Only the transaction Acme bills comes back, and it carries its attachment row.
            var transaction = Assert.Single(repository.getCustomerTransactions());
            Assert.Equal("invoice.pdf", Assert.Single(transaction.Attachment).FilePath);
            // getTransactionById returns a sequence rather than one entity, hence Single.
            Assert.Equal("T-1", repository.getTransactionById(mine.Id).Single().Number);
            Assert.Equal("R-1", repository.getTransactionRelatedNumbers().Single().Number);
            Assert.Equal("Created", repository.getTransactionHistory().Single().Action);
        }

        [Fact]
        public void getTransactionCounts_CountsByRoleAndStatus()
        {
            var acme = Company("Acme");
            var other = Company("Other");
            // Acme bills at statuses 1 and 2 and pays at 3, 4 and 4. The last row involves only
            // Other and must be left out of every count.
            Txn(acme, other, 1);
            Txn(acme, other, 2);
            Txn(other, acme, 3);
            Txn(other, acme, 4);
            Txn(other, acme, 4);
            Txn(other, other, 1);
            var repository = new DORRERIARepository();
            repository.SetUserInfo(UserOf(acme).Id);

            var counts = repository.getTransactionCounts();

            // Biller side: All is 2, the status-1 row counts as Pending and the status-2 row as
            // Verified. Payor side: All is 3, the status-3 row counts as Approved and the two
            // status-4 rows as Disputed.
            Assert.Equal(new[] { 2, 1, 1, 0, 0 }, new[] { counts.BillerAll, counts.BillerPending, counts.BillerVerified, counts.BillerApproved, counts.BillerDisputed });
            Assert.Equal(new[] { 3, 0, 0, 1, 2 }, new[] { counts.PayorAll, counts.PayorPending, counts.PayorVerified, counts.PayorApproved, counts.PayorDisputed });
        }

        [Fact]
        public void Disputes_AreReadByTransactionAndById()
        {
            var acme = Company("Acme");
            // Status 4 is the one the counts test treats as disputed.
            var disputed = Txn(acme, acme, 4);
            var other = Txn(acme, acme, 4, "T-2");
            // Empty category and reason rows are enough, because only their generated Ids are
            // used.
            var category = Add(new DisputeCategory());
            var reason = Add(new DisputeReason());
            Add(new TransactionDisputeDetail { TransactionId = disputed.Id, DisputeCategoryId = category.Id, DisputeReasonId = reason.Id, Description = "Short shipment" },
                new TransactionDisputeDetail { TransactionId = other.Id, DisputeCategoryId = category.Id, DisputeReasonId = reason.Id, Description = "Damaged" });
            var repository = new DORRERIARepository();

            // The lookup by transaction id returns only that transaction's detail, while both list
            // reads below return the two rows.
            Assert.Equal("Short shipment", repository.getTransactionDisputeDetailsByTxnId(disputed.Id).Single().Description);
            Assert.Equal(2, repository.getTransactionDisputeDetail().Count());
            Assert.Equal(2, repository.getTransactionDisputeDetails().Count());
            Assert.Equal(category.Id, repository.getDisputeCategoriesById(category.Id).Id);
            Assert.Equal(reason.Id, repository.getDisputeReasonsById(reason.Id).Id);
            Assert.Single(repository.getDisputeCategories());
            Assert.Single(repository.getDisputeReasons());
        }

        [Fact]
        public void Comments_AreReadByTransactionAndById()
        {
            var acme = Company("Acme");
            var commented = Txn(acme, acme, 1);
            var other = Txn(acme, acme, 1, "T-2");
            // Add returns its first argument, so comment.Id belongs to the comment on the
            // commented transaction.
            var comment = Add(new TransactionComment { TransactionId = commented.Id, Comment = "Paid in part" },
                new TransactionComment { TransactionId = other.Id, Comment = "Late" });
            var repository = new DORRERIARepository();

            Assert.Equal("Paid in part", repository.getTransactionCommentsByTxnId(commented.Id).Single().Comment);
            Assert.Equal("Paid in part", repository.getTransactionCommentById(comment.Id).Comment);
            Assert.Equal(2, repository.getTransactionComments().Count());
        }
    }
}
