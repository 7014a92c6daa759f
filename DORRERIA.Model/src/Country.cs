using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Country at the root of the location data. Each collection is paired with the Country
    /// navigation of its own type through InverseProperty. None are virtual, so they stay null
    /// unless included in the query. All child keys that point here are nullable, so rows may exist
    /// with no country.
    /// </summary>
    public class Country
    {
        /// <summary>
        /// Sets the primary key and identity field for the Country model
        /// </summary>
        [Column(Order = 1)]
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Sets the Name field of the Country table in the database
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the CreatedOn field of the Country table in the Database
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the Country table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the Country table in the Database
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the City model
        /// </summary>
        [InverseProperty("Country")]
        public ICollection<City> Cities { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the CityTimeZone model
        /// </summary>
        [InverseProperty("Country")]
        public ICollection<CityTimeZone> CityTimeZones { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Contact model
        /// </summary>
        [InverseProperty("Country")]
        public ICollection<Contact> Contacts { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Customer model
        /// </summary>
        [InverseProperty("Country")]
        public ICollection<Customer> Customers { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the State model
        /// </summary>
        [InverseProperty("Country")]
        public ICollection<State> States { get; set; }

    }
}
