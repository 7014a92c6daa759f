using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Sign-in account of a person, linked to the Customer (company) it works for.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Sets the primary key and identity field for the User model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }

        /// <summary>
        /// Sets the UserName field of the User table in the database
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Sets the CustomerId field of the User table in the database
        /// </summary>
        public int? CustomerId { get; set; }

        /// <summary>
        /// Sets the Active field of the User table in the Database
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Customer model
        /// </summary>
        [ForeignKey("CustomerId")]
        public virtual Customer Customer { get; set; }
    }
}
