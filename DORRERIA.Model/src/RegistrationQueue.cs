using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Registration request from a client IP address, linked optionally to the User and Customer it
    /// created or concerns. Processed is a non-nullable DateTime, so an unprocessed row still holds
    /// a value, DateTime.MinValue by default, rather than null. Status is a plain int with no
    /// lookup, and 0 is its default.
    /// </summary>
    public class RegistrationQueue
    {
        /// <summary>
        /// Sets the primary key and identity field for the RegistrationQueue model
        /// </summary>
        [Column(Order = 1)]
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Sets the RequestIP field of the RegistrationQueue table in the database
        /// </summary>
        public string RequestIP { get; set; }

        /// <summary>
        /// Sets the Status field of the RegistrationQueue table in the database
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Sets the Processed field of the RegistrationQueue table in the database
        /// </summary>
        public DateTime Processed { get;set; }

        /// <summary>
        /// Sets the UserId field of the RegistrationQueue table in the database
        /// </summary>
        public int? UserId { get;set; }

        /// <summary>
        /// Sets the CustomerId field of the RegistrationQueue table in the database
        /// </summary>
        public int? CustomerId { get;set; }

       /// <summary>
        /// Sets the CreatedOn field of the RegistrationQueue table in the Database
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the RegistrationQueue table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the RegistrationQueue table in the Database
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the User model
        /// </summary>
        [ForeignKey("UserId")]
        public virtual User User { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Customer model
        /// </summary>
        [ForeignKey("CustomerId")]
        public virtual Customer Customer { get; set; }

    }
}
