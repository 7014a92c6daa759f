using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Chat message tied to a Customer and a User through navigation properties only. No CustomerId
    /// or UserId property is declared here, so Entity Framework creates those foreign key columns
    /// itself from the ForeignKey names. Active, CreatedOn and ModifiedOn are nullable here, unlike
    /// most entities in this model.
    /// </summary>
    public class ChatMessage
    {
        /// <summary>
        /// This sets the primary key for ChatMessage and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
        /// <summary>
        /// This sets the Message field of the ChatMessage table in the Database
        /// </summary>       
        public string Message { get; set; }
        /// <summary>
        /// Unread is a non-nullable bool, so a new message defaults to false (read) unless the code
        /// creating it sets it to true.
        /// </summary>
        public bool Unread{get;set;}

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Customer model
        /// </summary>
        [ForeignKey("CustomerId")]
        public virtual Customer Customer { get; set; }

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the User model
        /// </summary>
        [ForeignKey("UserId")]
        public virtual User User { get; set; }
        /// <summary>
        /// Sets the Active field of the ChatMessage table
        /// </summary>
        public bool? Active { get; set; }

        /// <summary>
        /// Sets the CreatedOn field of the ChatMessage table in the Database
        /// </summary>       
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the ChatMessage table in the Database
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
    }


}
