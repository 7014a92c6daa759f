namespace DORRERIA.Model
{
    /// <summary>
    /// Per-customer summary of transaction counts, split by role (biller or payor) and by status.
    /// It has no key attribute and is not tied to a table here. Each All value is a separate count,
    /// and nothing here makes it equal the sum of the four status counts beside it. For example, 3
    /// pending, 2 verified, 1 approved and 0 disputed need not give an All of 6.
    /// </summary>
    public class TransactionCount
    {
        /// <summary>
        /// This returns the total number of transactions as biller
        /// </summary>
        public int BillerAll { get; set; }

        /// <summary>
        /// This returns the number of pending transactions as biller
        /// </summary>
        public int BillerPending { get; set; }

        /// <summary>
        /// This returns the number of verified transactions as biller
        /// </summary>
        public int BillerVerified { get; set; }

        /// <summary>
        /// This returns the number of approved transactions as biller
        /// </summary>
        public int BillerApproved { get; set; }
        /// <summary>
        /// This returns the number of disputed transactions as biller
        /// </summary>
        public int BillerDisputed { get; set; }
       
        /// <summary>
        /// This returns the total number of transactions as payor
        /// </summary>
        public int PayorAll { get; set; }

        /// <summary>
        /// This returns the number of pending transactions as payor
        /// </summary>
        public int PayorPending { get; set; }

        /// <summary>
        /// This returns the number of verified transactions as payor
        /// </summary>
        public int PayorVerified { get; set; }

        /// <summary>
        /// This returns the number of approved transactions as payor
        /// </summary>
        public int PayorApproved { get; set; }
        /// <summary>
        /// This returns the number of disputed transactions as payor
        /// </summary>
        public int PayorDisputed { get; set; }
    }
}
