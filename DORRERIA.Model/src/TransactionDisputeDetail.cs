using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Reason given when a Transaction is disputed. DisputeReasonId and DisputeCategoryId are int?
    /// but marked Required. The nullable type lets an unset value reach validation as null and fail
    /// with the message shown, instead of silently defaulting to 0. Description allows up to 2000
    /// characters. The User navigation is not virtual, so it must be loaded explicitly. Several
    /// rows may point to the same Transaction.
    /// </summary>
    public class TransactionDisputeDetail : IPABAudit
    {
        /// <summary>
        /// This sets the primary key for TransactionDisputeDetail and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
        /// <summary>
        /// This sets the TransactionId field of the TransactionDisputeDetail table in the Database
        /// </summary>       
        public int? TransactionId { get; set; }
        /// <summary>
        /// This sets the DisputeReasonId field of the TransactionDisputeDetail table in the Database
        /// </summary> 
        [Required(ErrorMessage = "Dispute Reason is required")]
        public int? DisputeReasonId { get; set; }
        /// <summary>
        /// This sets the DisputeCategoryId field of the TransactionDisputeDetail table in the Database
        /// </summary> 
        [Required(ErrorMessage = "Dispute Category is required")]
        public int? DisputeCategoryId { get; set; }
        /// <summary>
        /// This sets the Description field of the TransactionDisputeDetail table in the Database
        /// </summary>       
         [MaxLength(2000, ErrorMessage = "Dispute Description must be 2000 characters or less")]
        public string Description { get; set; }
        /// <summary>
        /// This sets the UserId field of the TransactionDisputeDetail table
        /// </summary>
        public int? UserId { get; set; }

        /// <summary>
        /// Sets the CreatedOn field of the TransactionDisputeDetail table in the Database
        /// </summary>       
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the TransactionDisputeDetail table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the TransactionDisputeDetail table in the Database
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Transaction model
        /// </summary>
        [ForeignKey("TransactionId")]
        public virtual Transaction Transaction { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the DisputeReason model
        /// </summary>
        [ForeignKey("DisputeReasonId")]
        public virtual DisputeReason DisputeReason { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the DisputeCategory model
        /// </summary>
        [ForeignKey("DisputeCategoryId")]
        public virtual DisputeCategory DisputeCategory { get; set; }


        /// <summary>
        /// A navigation property that creates a foreign key relationship with the User model
        /// </summary>
        [ForeignKey("UserId")]
        public User User { get; set; }
    }
}
