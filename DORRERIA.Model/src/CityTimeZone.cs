using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Time zone used by cities within a Country. HoursDiff is a whole number of hours, so offsets
    /// that include minutes cannot be stored.
    /// </summary>
    public class CityTimeZone
    {
        /// <summary>
        /// Sets the primary key and identity field for the CityTimeZone model
        /// </summary>
        [Column(Order = 1)]
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Sets the Name field of the CityTimeZone table in the database
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sets the HoursDiff field of the CityTimeZone table in the database
        /// </summary>
        public int HoursDiff { get; set; }

        /// <summary>
        /// Sets the CountryId field of the CityTimeZone table in the database
        /// </summary>
        public int? CountryId { get; set; }
         
        /// <summary>
        /// Sets the CreatedOn field of the CityTimeZone table in the Database
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the CityTimeZone table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the CityTimeZone table in the Database
        /// </summary>
        public bool Active { get; set; }


        /// <summary>
        /// Optional owning country, paired with Country.CityTimeZones.
        /// </summary>
        [ForeignKey("CountryId")]
        public virtual Country Country { get; set; }

        /// <summary>
        /// Cities whose CityTimeZoneId points to this zone. Not virtual, so it must be loaded
        /// explicitly.
        /// </summary>
        [InverseProperty("CityTimeZone")]
        public ICollection<City> Cities { get; set; }
    }
}
