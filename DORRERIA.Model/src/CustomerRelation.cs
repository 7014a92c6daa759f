using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Relation between customers and bank accounts, with its kind given by RelationTypeId, which
    /// has no navigation. It refers to Customer three times and to BankAccount four times, all
    /// through nullable keys, so any of them may be unset. Only the Customer and BankAccount
    /// navigations are matched by collections on the other side (Customer.CustomerRelations and
    /// BankAccount.CustomerRelations). The numbered navigations have no inverse, so Entity
    /// Framework gives each of them its own one-way relationship. A single row can therefore
    /// reference up to three customers and four accounts with nothing tying them together.
    /// </summary>
    public class CustomerRelation
    {
        /// <summary>
        /// This sets the primary key for CustomerRelation and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
        /// <summary>
        /// Sets the RelationTypeId field
        /// </summary>       
        public int RelationTypeId { get; set; }
        /// <summary>
        /// Sets the CustomerId field
        /// </summary>       
        public int? CustomerId { get; set; }
        /// <summary>
        /// Sets the Customer1Id field
        /// </summary>       
        public int? Customer1Id { get; set; }
        /// <summary>
        /// Sets the Customer2Id field
        /// </summary>  
        public int? Customer2Id { get; set; }
        /// <summary>
        /// Sets the BankAccountId field
        /// </summary>       
        public int? BankAccountId { get; set; }
        /// <summary>
        /// Sets the BankAccount1Id field
        /// </summary>       
        public int? BankAccount1Id { get; set; }
        /// <summary>
        /// Sets the BankAccount2Id field
        /// </summary>       
        public int? BankAccount2Id { get; set; }
        /// <summary>
        /// Sets the BankAccount3Id field
        /// </summary>               
        public int? BankAccount3Id { get; set; }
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
        /// Sets the Customer field of the CustomerRelation table in the Database
        /// </summary>        
        [ForeignKey("CustomerId")]
        public virtual Customer Customer { get; set; }
        /// <summary>
        /// Sets the Customer1 field of the CustomerRelation table in the Database
        /// </summary>        
        [ForeignKey("Customer1Id")]
        public virtual Customer Customer1 { get; set; }
        /// <summary>
        /// Sets the Customer2 field of the CustomerRelation table in the Database
        /// </summary>        
        [ForeignKey("Customer2Id")]
        public virtual Customer Customer2 { get; set; }
        /// <summary>
        /// Sets the BankAccount field of the CustomerRelation table in the Database
        /// </summary>        
        [ForeignKey("BankAccountId")]
        public virtual BankAccount BankAccount { get; set; }
        /// <summary>
        /// Sets the BankAccount1 field of the CustomerRelation table in the Database
        /// </summary>    
        [ForeignKey("BankAccount1Id")]
        public virtual BankAccount BankAccount1 { get; set; }
        /// <summary>
        /// Sets the BankAccount2 field of the CustomerRelation table in the Database
        /// </summary>        
        [ForeignKey("BankAccount2Id")]
        public virtual BankAccount BankAccount2 { get; set; }
        /// <summary>
        /// Sets the BankAccount3 field of the CustomerRelation table in the Database
        /// </summary>        
        [ForeignKey("BankAccount3Id")]
        public virtual BankAccount BankAccount3 { get; set; }
        #endregion
    }
}
