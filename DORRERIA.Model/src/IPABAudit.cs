using System;

namespace DORRERIA.Model
{
    /// <summary>
    /// Audit fields that DORRERIADbContext stamps on every save of an entity implementing it.
    /// </summary>
    public interface IPABAudit
    {
        /// <summary>
        /// Set once, when the entity is added
        /// </summary>
        DateTime CreatedOn { get; set; }
        /// <summary>
        /// Set on every save
        /// </summary>
        DateTime ModifiedOn { get; set; }
        /// <summary>
        /// The user whose changes were saved
        /// </summary>
        int? UserId { get; set; }
    }
}
