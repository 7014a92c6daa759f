using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Bank that a BankAccount is held at.
    /// </summary>
    public class Bank
    {
        /// <summary>
        /// Sets the primary key and identity field for the Bank model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
    }
}
