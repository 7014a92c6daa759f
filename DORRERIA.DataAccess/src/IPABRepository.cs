/*
 * Declares the data-layer error codes and the repository contract. Methods returning IQueryable
 * let callers add filters, Include or paging before the query runs. Filtering an IEnumerable or
 * single-entity result happens in memory.
 */
using Breeze.ContextProvider;
using Breeze.ContextProvider.EF6;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Infrastructure;
using DORRERIA.Model;
using Newtonsoft.Json;

namespace DORRERIA.DataAccess
{
    /// <summary>
    /// Each member has an explicit value, so inserting or reordering members leaves every code's
    /// number unchanged.
    /// </summary>
    public enum ErrorCodes
    {
        DuplicateCompany = 2,
        MismatchedAcountType = 3,
        BankAccountAlreadyAssigned = 4,
        Custom = 5
    };
    public interface IPABRepository
    {
        string Metadata { get; }
        void SetUserInfo(int id);

        // get by id
        IQueryable<Transaction> getTransactionById(int id);
        IQueryable<TransactionStatus> getTransactionStatusById(int id);
        IQueryable<TransactionAttachment> getAttachmentById(int id);
        bool AddTransactionAttachment(TransactionAttachment obj);
        bool UpdateTransactionAttachment(TransactionAttachment updatedObject);
        bool RemoveTransactionAttachment(int id);

        IQueryable<User> UsersToNotify(int id, DORRERIARepository.EGroupNotify group);
        User GetUserById(int id);

        // get by id
        Customer getCustomerById(int id);
        BizArea getBizAreasById(int id);
        TransactionType getTransactionTypeById(int id);
        TransactionAttachment getAttachmentByTxnId(int id);
        
        // dispute
        IQueryable<TransactionDisputeDetail> getTransactionDisputeDetail();
        IQueryable<TransactionDisputeDetail> getTransactionDisputeDetailsByTxnId(int id);
        DisputeReason getDisputeReasonsById(int id);
        DisputeCategory getDisputeCategoriesById(int id);
        // comment
        IQueryable<TransactionComment> getTransactionComments();
        IQueryable<TransactionComment> getTransactionCommentsByTxnId(int id);
        TransactionComment getTransactionCommentById(int id);

        IQueryable<DORRERIATask> getTasks();
        IEnumerable<Customer> getAllCustomers();

        IEnumerable<Customer> getBillers();
        IEnumerable<Customer> getPayors();

    }
}
