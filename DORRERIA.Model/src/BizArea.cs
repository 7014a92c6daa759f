using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DORRERIA.Model
{
    /// <summary>
    /// Business area that a Transaction is filed under. Transaction.BizAreaId is required, so every
    /// valid transaction refers to one of these rows. Transactions is paired with
    /// Transaction.BizArea through InverseProperty. It is not virtual, so it is filled only when
    /// loaded explicitly.
    /// </summary>
    public class BizArea
    {   
        /// <summary>
        /// This sets the primary key for BizArea and enables the Id field to be an identity field in the database
        /// this key is set as identity for auto increment by making the data type both key and a column
        /// </summary>
         [Column(Order = 1)]
        [Key]
        public int Id { get; set; }
        /// <summary>
        ///  This sets the BizAreaDescription field of the BizArea table in the Database
        /// </summary>
        public string BizAreaDescription { get; set; }
        /// <summary>
        /// Sets the CreatedOn field of the BizArea table in the Database
        /// </summary>       
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Sets the ModifiedOn field of the BizArea table in the Database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Sets the Active field of the BizArea table in the Database
        /// </summary>
        public bool Active { get; set; }


        #region Navigation property

        /// <summary>
        /// A navigation property that creates a foreign key relationship with the Transaction model
        /// </summary>
        [InverseProperty("BizArea")]
        public ICollection<Transaction> Transactions { get; set; }
        #endregion
    }
}
