using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Bank account owned by a Customer and optionally linked to a Bank. Type is a non-nullable
    /// int, so it defaults to 0 when not set. CustomerRelations only gathers relations that point
    /// here through CustomerRelation.BankAccount. Relations that use BankAccount1, BankAccount2 or
    /// BankAccount3 are not in this collection, because InverseProperty pairs it with that one
    /// navigation alone.
    /// </summary>
    public class BankAccount
    {
        /// <summary>
        /// This sets the primary key as BankAccount and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
        /// <summary>
        /// This sets the Number field of the BankAccount table in the Database
        /// </summary>        
        public string Number { get; set; }
        /// <summary>
        /// This sets the Name field of the BankAccount table in the Database
        /// </summary>        
        public string Name { get; set; }
        /// <summary>
        /// This sets the RoutingNumber field of the BankAccount table in the Database
        /// </summary>        
        public string RoutingNumber { get; set; }
        /// <summary>
        /// This sets the BankId field of the BankAccount table in the Database
        /// </summary>        
        public int? BankId { get; set; }

        /// <summary>
        /// This sets the CustomerId field of the BankAccount table in the Database
        /// </summary>        
        public int? CustomerId{ get; set; }

        /// <summary>
        /// This sets the Type field of the BankAccount table in the Database
        /// </summary>        
        public int Type { get; set; }

        /// <summary>
        /// Sets the CreatedOn field of the BankAccount table in the Database
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the BankAccount table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the BankAccount table in the Database
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Bank model
        /// </summary>
        [ForeignKey("BankId")]
        public virtual Bank Bank { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Customer model
        /// </summary>
        [ForeignKey("CustomerId")]
        public virtual Customer Customer { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the CustomerRelation model
        /// </summary>
        [InverseProperty("BankAccount")]
        public ICollection<CustomerRelation> CustomerRelations { get; set; }
    }
}
