using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DORRERIA.Model
{
    /// <summary>
    /// One audit row for a Transaction, recording who changed what (Action, Target) and the value
    /// before and after, all as strings. ModifiedBy is a name string, not a key. The date property
    /// is spelled MofidiedOn, and that spelling is also the column name, so renaming it changes the
    /// schema. Unlike the other transaction children, this class does not implement IPABAudit.
    /// </summary>
    public class TransactionHistory
    {
        /// <summary>
        /// This sets the primary key for TransactionHistory and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
        [Column(Order = 1)]
        [Key]
        public int Id { get; set; }
        /// <summary>
        /// Sets the TransactionId field
        /// </summary>       
        public int? TransactionId { get; set; }
        /// <summary>
        /// Sets the MofidiedOn field
        /// </summary>       
        public DateTime? MofidiedOn { get; set; }
        /// <summary>
        /// Sets the ModifiedBy field
        /// </summary>       
        public string ModifiedBy { get; set; }
        /// <summary>
        /// Sets the Action field
        /// </summary>       
        public string Action { get; set; }
        /// <summary>
        /// Sets the Target field
        /// </summary>       
        public string Target { get; set; }
        /// <summary>
        /// Sets the OldValue field
        /// </summary>       
        public string OldValue { get; set; }
        /// <summary>
        /// Sets the NewValue field
        /// </summary>       
        public string NewValue { get; set; }
        /// <summary>
        /// Sets the Disputing field
        /// </summary>       
        public bool Disputing { get; set; }
        #region Navigation Properties

        /// <summary>
        /// Sets the Transaction field of the TransactionHistory table in the Database
        /// </summary>        
        [ForeignKey("TransactionId")]
        public virtual Transaction Transaction { get; set; }
        #endregion
    }
}
