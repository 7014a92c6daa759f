using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// City that belongs optionally to a Country, a State and a CityTimeZone, all through nullable
    /// keys. Nothing here checks that the State's Country matches CountryId, so the two can
    /// disagree. Contatcs is spelled that way, and it is the name callers must use. The collections
    /// are not virtual and fill only when loaded explicitly.
    /// </summary>
    public class City
    {
        /// <summary>
        /// Sets the primary key and identity field for the City model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }

        /// <summary>
        /// Sets the Name field of the City table in the database
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the CountryId field of the City table in the database
        /// </summary>
        public int? CountryId { get; set; }

        /// <summary>
        /// Sets the StateId field of the City table in the database
        /// </summary>
        public int? StateId { get; set; }

        /// <summary>
        /// Sets the CityTimeZoneId field of the City table in the database
        /// </summary>
        public int? CityTimeZoneId { get; set; }

        /// <summary>
        /// Sets the CreatedOn field of the City table in the Database
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the City table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the City table in the Database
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
        /// Links the city to its time zone. Paired with CityTimeZone.Cities through
        /// InverseProperty, and null when CityTimeZoneId is null.
        /// </summary>
        [ForeignKey("CityTimeZoneId")]
        public virtual CityTimeZone CityTimeZone { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Contact model
        /// </summary>
        [InverseProperty("City")]
        public ICollection<Contact> Contatcs { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Customer model
        /// </summary>
        [InverseProperty("City")]
        public ICollection<Customer> Customers { get; set; }

    }

}
