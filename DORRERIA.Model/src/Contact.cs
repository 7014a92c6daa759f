using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Contact of a Customer, optionally placed in a City, State and Country.
    /// </summary>
    public class Contact
    {
        /// <summary>
        /// Sets the primary key and identity field for the Contact model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }

        /// <summary>
        /// Sets the CustomerId field of the Contact table in the database
        /// </summary>
        public int? CustomerId { get; set; }

        /// <summary>
        /// Sets the CityId field of the Contact table in the database
        /// </summary>
        public int? CityId { get; set; }

        /// <summary>
        /// Sets the CountryId field of the Contact table in the database
        /// </summary>
        public int? CountryId { get; set; }

        /// <summary>
        /// Sets the StateId field of the Contact table in the database
        /// </summary>
        public int? StateId { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Customer model
        /// </summary>
        [ForeignKey("CustomerId")]
        public virtual Customer Customer { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the City model
        /// </summary>
        [ForeignKey("CityId")]
        public virtual City City { get; set; }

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
    }
}
