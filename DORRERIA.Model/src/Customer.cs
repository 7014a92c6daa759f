using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    public class Customer
    {
        /// <summary>
        /// This sets the primary key for Customer and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
        /// <summary>
        /// This sets the LegalName field of the Customer table in the Database
        /// </summary>       
        public string LegalName { get; set; }
        /// <summary>
        /// This sets the Dba field of the Customer table in the Database
        /// </summary>
        public string Dba { get; set; }
        /// <summary>
        /// This sets the Tin field of the Customer table in the Database
        /// </summary>
        public string Tin { get; set; }
        /// <summary>
        /// This sets the Address field of the Customer table in the Database
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// This sets the ZipPostal field of the Customer table in the Database
        /// </summary>
        public string ZipPostal { get; set; }
        /// <summary>
        /// This sets the Phone field of the Customer table in the Database
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// This sets the PhoneExt field of the Customer table in the Database
        /// </summary>
        public string PhoneExt { get; set; }
        /// <summary>
        /// This sets the Fax field of the Customer table in the Database
        /// </summary>
        public string Fax { get; set; }
        /// <summary>
        /// This sets the Email field of the Customer table in the Database
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// This sets the Url field of the Customer table in the Database
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// This sets the DebitAccountId field of the Customer table in the Database
        /// </summary>
        public int DebitAccountId { get; set; }
        /// <summary>
        /// This sets the OFACStatus field of the Customer table in the Database
        /// </summary>
        public int OFACStatus { get; set; }
        /// <summary>
        /// This sets the RegistrationStatus field of the Customer table in the Database
        /// </summary>
        public int RegistrationStatus { get; set; }

        /// <summary>
        /// This sets the CountryId field of the Customer table in the Database
        /// </summary>
        public int? CountryId { get; set; }
        /// <summary>
        /// This sets the StateId field of the Customer table in the Database
        /// </summary>
        public int? StateId { get; set; }
        /// <summary>
        /// This sets the CityId field of the Customer table in the Database
        /// </summary>
        public int? CityId { get; set; }
        /// <summary>
        /// This sets the Duns field of the Customer table in the Database
        /// </summary>
        public string Duns { get; set; }
        /// <summary>
        /// This sets the City field of the Customer table in the Database
        /// </summary>
        [Column("City")]
        public string CityName { get; set; }
        /// <summary>
        /// Sets the CreatedOn field of the Customer table in the Database
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the Customer table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the Customer table in the Database
        /// </summary>
        public bool Active { get; set; }


        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Country model
        /// </summary>
        [ForeignKey("CountryId")]
        public virtual Country Country { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the State model
        /// </summary>
        [ForeignKey("StateId")]
        public virtual State State { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the City model
        /// </summary>
        [ForeignKey("CityId")]
        public virtual City City { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the BankAccount model
        /// </summary>
        [InverseProperty("Customer")]
        public ICollection<BankAccount> BankAccounts { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Contact model
        /// </summary>
        [InverseProperty("Customer")]
        public ICollection<Contact> Contatcs { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the CustomerRelation model
        /// </summary>
        [InverseProperty("Customer")]
        public ICollection<CustomerRelation> CustomerRelations { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the RegistrationQueue model
        /// </summary>
        [InverseProperty("Customer")]
        public ICollection<RegistrationQueue> RegistrationQueues { get; set; }
        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Transaction model
        /// </summary>
        [InverseProperty("Payor")]
        public ICollection<Transaction> Payors { get; set; }
        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Transaction model
        /// </summary>
        [InverseProperty("Biller")]
        public ICollection<Transaction> Billers { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the User model
        /// </summary>
        [InverseProperty("Customer")]
        public ICollection<User> Users { get; set; }
    }
}
