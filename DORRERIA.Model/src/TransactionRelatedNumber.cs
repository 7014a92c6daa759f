using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DORRERIA.Model
{
    /// <summary>
    /// Extra reference number under a Transaction, with an optional Container and Amount. Nothing
    /// here checks that the Amount values add up to Transaction.Amount. UserId has no navigation
    /// property. A null TransactionId leaves the row outside every Transaction's
    /// TransactionRelatedNumbers.
    /// </summary>
    public class TransactionRelatedNumber : IPABAudit
    {
        /// <summary>
        /// This sets the primary key for TransactionRelatedNumber and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
        /// <summary>
        /// Sets the TransactionId field
        /// </summary>       
        public int? TransactionId { get; set; }
        /// <summary>
        /// Sets the Number field
        /// </summary>       
        public string Number { get; set; }
        /// <summary>
        /// Sets the Container field
        /// </summary>       
        public string Container { get; set; }
        /// <summary>
        /// Sets the Amount field
        /// </summary>       
        public decimal? Amount { get; set; }
        /// <summary>
        /// Sets the UserId field
        /// </summary>
        public int? UserId { get; set; }

        /// <summary>
        /// Sets the CreatedOn field
        /// </summary>       
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Sets the ModifiedOn field
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field
        /// </summary>
        public bool Active { get; set; }

        #region Navigation Properties
        
        /// <summary>
        /// Sets the Transaction field of the TransactionRelatedNumber table in the Database
        /// </summary>        
        [ForeignKey("TransactionId")]
        public virtual Transaction Transaction { get; set; }
        #endregion
    }
}
