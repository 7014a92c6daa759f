using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Status of a Transaction; the repository counts ids 1 to 4 (pending, verified, approved, disputed).
    /// </summary>
    public class TransactionStatus
    {
        /// <summary>
        /// Sets the primary key and identity field for the TransactionStatus model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
    }
}
