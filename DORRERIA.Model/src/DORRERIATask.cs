using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Task listed by the repository's getTasks.
    /// </summary>
    public class DORRERIATask
    {
        /// <summary>
        /// Sets the primary key and identity field for the DORRERIATask model
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int Id { get; set; }
    }
}
