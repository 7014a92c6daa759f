using DORRERIA.DataAccess;
using Xunit;

namespace DORRERIA.Tests
{
    public class TransactionCountTests : DatabaseTest
    {
        [Fact]
        public void getTransactionCounts_CountsByRoleAndStatus()
        {
            var acme = Company("Acme");
            var other = Company("Other");
            Txn(acme, other, 1);
            Txn(acme, other, 2);
            Txn(other, acme, 3);
            Txn(other, acme, 4);
            Txn(other, acme, 4);
            Txn(other, other, 1);
            var repository = new DORRERIARepository();
            repository.SetUserInfo(UserOf(acme).Id);

            var counts = repository.getTransactionCounts();

            Assert.Equal(new[] { 2, 1, 1, 0, 0 }, new[] { counts.BillerAll, counts.BillerPending, counts.BillerVerified, counts.BillerApproved, counts.BillerDisputed });
            Assert.Equal(new[] { 3, 0, 0, 1, 2 }, new[] { counts.PayorAll, counts.PayorPending, counts.PayorVerified, counts.PayorApproved, counts.PayorDisputed });
        }
    }
}
