using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Reason chosen when a Transaction is disputed.
    /// </summary>
    public class DisputeReason
    {
        /// <summary>
        /// Sets the primary key and identity field for the DisputeReason model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
    }
}
