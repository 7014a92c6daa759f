using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Comment on a Transaction, limited to 1000 characters by MaxLength, which both validation and
    /// the column definition use. TransactionId, CustomerId and UserId are all nullable, so a
    /// comment can exist without any of its owners. The User navigation is not virtual, so it is
    /// never lazy-loaded and stays null unless it is included in the query or set explicitly.
    /// </summary>
    public class TransactionComment : IPABAudit
    {
        /// <summary>
        /// This sets the primary key for TransactionComment and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
        /// <summary>
        /// This sets the TransactionId field of the TransactionComment table in the Database
        /// </summary>       
        public int? TransactionId { get; set; }
        /// <summary>
        /// This sets the CustomerId field of the TransactionComment table in the Database
        /// </summary>       
        public int? CustomerId { get; set; }
        /// <summary>
        /// This sets the Comment field of the TransactionComment table in the Database
        /// </summary>       
        [MaxLength(1000, ErrorMessage = "Comment must be 1000 characters or less")]
        public string Comment { get; set; }      
        /// <summary>
        /// This sets the UserId field of the TransactionComment table
        /// </summary>
        public int? UserId { get; set; }

        /// <summary>
        /// Sets the CreatedOn field of the TransactionComment table in the Database
        /// </summary>       
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the TransactionComment table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the TransactionComment table in the Database
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Transaction model
        /// </summary>
        [ForeignKey("TransactionId")]
        public virtual Transaction Transaction { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Customer model
        /// </summary>
        [ForeignKey("CustomerId")]
        public virtual Customer Customer { get; set; }


        /// <summary>
        /// A navigation property that creates a foreign key relationship with the User model
        /// </summary>
        [ForeignKey("UserId")]
        public User User { get; set; }

    }
}
