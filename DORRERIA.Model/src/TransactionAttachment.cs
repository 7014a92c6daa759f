using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DORRERIA.Model
{
    /// <summary>
    /// File attached to a Transaction. Only FilePath is required. UserId has no navigation
    /// property, so it is stored as a plain integer with no foreign key declared here.
    /// ViewableByOtherParty is nullable, so code reading it has to decide how to treat null. A null
    /// TransactionId leaves the attachment unlinked, and it then never appears in
    /// Transaction.Attachment.
    /// </summary>
    public class TransactionAttachment : IPABAudit
    {
        /// <summary>
        /// This sets the primary key for TransactionAttachment and enables the Id field to be an identity field in the database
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
        /// Sets the UserId field
        /// </summary>       
        public int? UserId { get; set; }
        /// <summary>
        /// Sets the FilePath field of the TransactionAttachment table in the Database
        /// </summary>    
        [Required]
        public string FilePath { get; set; }
        /// <summary>
        /// Sets the Description field of the TransactionAttachment table in the Database
        /// </summary>  
        public string Description { get; set; }
        /// <summary>
        /// Sets the AttachmentType field of the TransactionAttachment table in the Database
        /// </summary>  
        public int? AttachmentType { get; set; }
        /// <summary>
        /// Sets the ViewableByOtherParty field of the TransactionAttachment table in the Database
        /// </summary>  
        public bool? ViewableByOtherParty { get; set; }
        /// <summary>
        /// Sets the FileName field of the TransactionAttachment table in the Database
        /// </summary>  
        public string FileName { get; set; }
        /// <summary>
        /// Sets the FileExtension field of the TransactionAttachment table in the Database
        /// </summary>  
        public string FileExtension { get; set; }
        /// <summary>
        /// Sets the CreatedOn field of the TransactionAttachment table in the Database
        /// </summary>       
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Sets the ModifiedOn field of the TransactionAttachment table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the TransactionAttachment table in the Database
        /// </summary>
        public bool Active { get; set; }
        #region Navigation Properties

        /// <summary>
        /// Sets the Transaction field of the TransactionAttachment table in the Database
        /// </summary>        
        [ForeignKey("TransactionId")]
        public virtual Transaction Transaction { get; set; }
        #endregion
    }
}
