using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Category chosen when a Transaction is disputed.
    /// </summary>
    public class DisputeCategory
    {
        /// <summary>
        /// Sets the primary key and identity field for the DisputeCategory model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
    }
}
