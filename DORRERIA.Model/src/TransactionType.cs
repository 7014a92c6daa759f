using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Type of a Transaction.
    /// </summary>
    public class TransactionType
    {
        /// <summary>
        /// Sets the primary key and identity field for the TransactionType model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
    }
}
