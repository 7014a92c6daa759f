using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DORRERIA.Model
{
    /// <summary>
    /// Invoice-like record exchanged between a Biller and a Payor, both of them Customer rows.
    /// BizAreaId, TransactionTypeId, BillerId and PayorId are int? but Required. Being nullable
    /// lets a missing value reach validation as null, so it is rejected instead of being stored as
    /// 0. Amount works the same way as a required decimal?. Nothing here stops BillerId and PayorId
    /// from naming the same customer. The Biller and Payor navigations pair with Customer.Billers
    /// and Customer.Payors. RelatedNumber is a single string kept alongside the
    /// TransactionRelatedNumbers collection, and this class does not keep the two in step.
    /// DisputedAmount and DisputedRefNumber are optional and independent of
    /// TransactionDisputeDetails. Only TransactionComments and the reference navigations are
    /// virtual; the other collections and User load only when included.
    /// </summary>
    public class Transaction : IPABAudit
    {
        /// <summary>
        /// Empty constructor, so every collection starts as null rather than empty, and code adding
        /// to one must create it first.
        /// </summary>
        public Transaction() { }
        /// <summary>
        /// This sets the primary key for Transaction and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
        [Column(Order = 1)]
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Sets the Number field
        /// </summary>       
        [Required]
        public string Number { get; set; }

        /// <summary>
        /// Sets the RecordType field
        /// </summary>       
        public int? RecordType { get; set; }

        /// <summary>
        /// Sets the RelatedNumber field
        /// </summary>       
        public string RelatedNumber { get; set; }

        /// <summary>
        /// Sets the Receiver field
        /// </summary>       
        public string Receiver { get; set; }

        /// <summary>
        /// Sets the Creator field
        /// </summary>
        public string Creator { get; set; }
        /// <summary>
        /// Sets the DepartureDate field
        /// </summary>       
        public DateTime? DepartureDate { get; set; }

        /// <summary>
        /// Sets the ArrivalDate field
        /// </summary>       
        public DateTime? ArrivalDate { get; set; }

        /// <summary>
        /// Sets the DueDate field
        /// </summary>       
        public DateTime? DueDate { get; set; }

        /// <summary>
        /// Sets the Amount field
        /// </summary>       
        [Required]
        public decimal? Amount { get; set; }

        /// <summary>
        /// Sets the Description field
        /// </summary>       
        public string Description { get; set; }

        /// <summary>
        /// Sets the PayorRefNumber field
        /// </summary>       
        public string PayorRefNumber { get; set; }

        /// <summary>
        /// Sets the BizAreaId field
        /// </summary>       
        [Required]
        public int? BizAreaId { get; set; }

        /// <summary>
        /// Sets the TransactionTypeId field
        /// </summary>       
        [Required]
        public int? TransactionTypeId { get; set; }

        /// <summary>
        /// Sets the TransactionStatusId field
        /// </summary>       
        public int? TransactionStatusId { get; set; }

        /// <summary>
        /// Sets the BillerId field
        /// </summary>       
        [Required]
        public int? BillerId { get; set; }

        /// <summary>
        /// Sets the PayorId field
        /// </summary>       
        [Required]
        public int? PayorId { get; set; }

        /// <summary>
        /// Sets the UserId field
        /// </summary>       
        public int? UserId { get; set; }
        /// <summary>
        /// Sets the CurrencyId field
        /// </summary> 
        public int? CurrencyId { get; set; }

        /// <summary>
        /// Sets the DisputedAmount field
        /// </summary>
        public decimal? DisputedAmount { get; set; }

        /// <summary>
        /// Sets the DisputedRefNumber field
        /// </summary>
        public string DisputedRefNumber { get; set; }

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
        /// Sets the BizArea field of the Transaction table in the Database
        /// </summary>        
        [ForeignKey("BizAreaId")]
        public virtual BizArea BizArea { get; set; }

        /// <summary>
        /// Sets the TransactionType field of the Transaction table in the Database
        /// </summary>
        [ForeignKey("TransactionTypeId")]
        public virtual TransactionType TransactionType { get; set; }

        /// <summary>
        /// Sets the TransactionCurrency field of the Transaction table in the Database
        /// </summary>        
        [ForeignKey("CurrencyId")]
        public virtual TransactionCurrency TransactionCurrency { get; set; }

        /// <summary>
        /// Sets the TransactionStatus field of the Transaction table in the Database
        /// </summary>        
        [ForeignKey("TransactionStatusId")]
        public virtual TransactionStatus TransactionStatus { get; set; }

        /// <summary>
        /// Sets the Biller field of the Transaction table in the Database
        /// </summary>        
        [ForeignKey("BillerId")]
        public virtual Customer Biller { get; set; }

        /// <summary>
        /// Sets the Payor field of the Transaction table in the Database
        /// </summary>        
        [ForeignKey("PayorId")]
        public virtual Customer Payor { get; set; }

        /// <summary>
        /// Sets the User field of the Transaction table in the Database
        /// </summary>        
        [ForeignKey("UserId")]
        public User User { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the TransactionRelatedNumber model
        /// </summary>
        [InverseProperty("Transaction")]
        public ICollection<TransactionRelatedNumber> TransactionRelatedNumbers { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the TransactionDisputeDetail model
        /// </summary>
        [InverseProperty("Transaction")]
        public ICollection<TransactionDisputeDetail> TransactionDisputeDetails { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the TransactionHistory model
        /// </summary>
        [InverseProperty("Transaction")]
        public ICollection<TransactionHistory> TransactionHistory { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the TransactionAttachment model
        /// </summary>
        [InverseProperty("Transaction")]
        public ICollection<TransactionAttachment> Attachment { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the TransactionComment model
        /// </summary>
        [InverseProperty("Transaction")]
        public virtual ICollection<TransactionComment> TransactionComments { get; set; }
        #endregion    
    }
}
