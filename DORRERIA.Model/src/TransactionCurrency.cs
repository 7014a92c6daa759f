using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Currency of a Transaction.
    /// </summary>
    public class TransactionCurrency
    {
        /// <summary>
        /// Sets the primary key and identity field for the TransactionCurrency model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
    }
}
