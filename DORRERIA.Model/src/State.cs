using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// State or province, optionally within a Country. Unlike most entities here, it has no
    /// CreatedOn, ModifiedOn or Active columns. The collections are paired with the State
    /// navigation on City, Contact and Customer, and are not virtual.
    /// </summary>
    public class State
    {
        /// <summary>
        /// Sets the primary key and identity field for the State model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }

        /// <summary>
        /// Sets the Name field of the State table in the database
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the CountryId field of the State table in the database
        /// </summary>
        public int? CountryId { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Country model
        /// </summary>
        [ForeignKey("CountryId")]
        public virtual Country Country { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the City model
        /// </summary>
        [InverseProperty("State")]
        public ICollection<City> Cities { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Contact model
        /// </summary>
        [InverseProperty("State")]
        public ICollection<Contact> Contacts { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Customer model
        /// </summary>
        [InverseProperty("State")]
        public ICollection<Customer> Customers { get; set; }

    }
}
