/*
 * Wraps an Entity Framework context held by a Breeze EF6 context provider, exposing lookup
 * queries, queries over customer relationships, per-status transaction counts and a few direct
 * writes. SetUserInfo has to run first: it stores the signed-in user's id and customer id in
 * _userInfo. Without it, the customer-scoped methods return null, an empty query or an unfilled
 * count object. getCustomers, getBillers and getPayors also cache the caller's own Customer in
 * _thisCustomer, which getCurrent hands back. Writes either pass a Breeze save bundle to the
 * provider or change tracked entities and call SaveChanges on the context directly.
 */
using Breeze.ContextProvider;
using Breeze.ContextProvider.EF6;
using Newtonsoft.Json.Linq;
using DORRERIA.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace DORRERIA.DataAccess
{
    public class DORRERIARepository : IPABRepository
    {

        #region breeze base 
        /// <summary>
        /// Owns the DbContext; the Context property below hands out the provider's own context, so
        /// direct queries, direct saves and Breeze metadata all work against it.
        /// </summary>
        private readonly EFContextProvider<DORRERIADbContext> _contextProvider =
            new EFContextProvider<DORRERIADbContext>();

        private DORRERIADbContext Context
        {
            get { return _contextProvider.Context; }
        }


        /// <summary>
        /// Stays null until SetUserInfo finds an active user; every customer-scoped query reads its
        /// CustomerId.
        /// </summary>
        AuthUser _userInfo;
        private class AuthUser
        {
            public int id { get; set; }
            public int CustomerId { get; set; }
        }

        /// <summary>
        /// Loads the user only if Active is true; for an unknown or inactive id, _userInfo and
        /// AuditUserId keep whatever they held before. A user with no customer gets CustomerId 0
        /// through GetValueOrDefault, so later queries are scoped to customer id 0.
        /// </summary>
        public void SetUserInfo(int id)
        {
            var user = Context.User.Where(u => u.Id == id && u.Active==true).FirstOrDefault();
            if (user != null)
            {
                this._userInfo = new AuthUser
                {
                    id = user.Id,
                    CustomerId = user.CustomerId.GetValueOrDefault(),
                };
                Context.AuditUserId = id;
                // The values are copied into AuthUser first, so the User entity can be detached
                // and is no longer tracked by later saves on this context.
                Context.Detach(user);   // no caching
            }
        }




        /// <summary>
        /// getTransactionCounts casts these members to int and compares them with
        /// TransactionStatusId, so their order fixes the ids: Pending is 1, Verified 2, Approved 3,
        /// Disputed 4. Reordering them changes which statuses are counted.
        /// </summary>
        public enum EStatus
        {
            All,
            Pending,
            Verified,
            Approved,
            Disputed
        }

        #endregion breeze base

        #region CustomerInfo
        /// <summary>
        /// Breeze metadata describing the model, generated by the context provider.
        /// </summary>
        public string Metadata
        {
            get { return _contextProvider.Metadata(); }
        }

        /// <summary>
        /// Hands the client's Breeze save bundle to the provider, which applies the changes and
        /// persists them in one call.
        /// </summary>
        public SaveResult SaveChanges(JObject saveBundle)
        {
            return _contextProvider.SaveChanges(saveBundle);
        }

        public IQueryable<BizArea> getBizAreas()
        {
            return Context.BizAreas;
        }

        public BizArea getBizAreasById(int id)
        {
            return Context.BizAreas.Where(x => x.Id == id).FirstOrDefault();
        }
        
        public IQueryable<TransactionType> getTransactionTypes()
        {
            return Context.TransactionTypes;
        }
        public TransactionType getTransactionTypeById(int id)
        {
            return Context.TransactionTypes.Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Set by getCustomers, getBillers and getPayors and never cleared, so getCurrent keeps
        /// returning it until one of those calls overwrites it.
        /// </summary>
        Customer _thisCustomer;


        /// <summary>
        /// Relations are stored in either direction, so both columns are searched and
        /// self-relations are dropped. Example: caller 5 with rows (5,7), (9,5) and (5,7) gives c =
        /// {7}, p = {9}, and the union is {7, 9}. The caller's own record is added back by the Id
        /// check, so the output holds customers 5, 7 and 9.
        /// </summary>
        public IEnumerable<Customer> getCustomers()
        {
            if (_userInfo == null) return null;
            int thiscustomerId = _userInfo.CustomerId;

            var c = Context.CustomerRelations.Where(cr => cr.CustomerId == thiscustomerId && cr.Customer1Id != thiscustomerId).Select(cr => cr.Customer1Id).Distinct().ToList();
            var p = Context.CustomerRelations.Where(cr => cr.Customer1Id == thiscustomerId && cr.CustomerId != thiscustomerId).Select(cr => cr.CustomerId).Distinct().ToList();
            var allrelations = c.Union(p).ToList();

            var output = (from x in Context.Customers
                          where allrelations.Any(cr => cr == x.Id) || x.Id == thiscustomerId
                          select x).ToList();

            // Null when the caller's customer row is missing, for example when CustomerId fell
            // back to 0.
            _thisCustomer = output.Where(x => x.Id == thiscustomerId).FirstOrDefault();


            return output;
        }

        /// <summary>
        /// Only one direction and only RelationTypeId 1: the caller must be CustomerId and the
        /// partner is taken from Customer1Id. The caller's own record is not included;
        /// _thisCustomer is refreshed with a separate lookup.
        /// </summary>
        public IEnumerable<Customer> getBillers()
        {
            if (_userInfo == null) return null;
            int thiscustomerId = _userInfo.CustomerId;

            var relations1 = Context.CustomerRelations.Where(cr => cr.CustomerId == thiscustomerId && cr.Customer1Id != thiscustomerId && cr.RelationTypeId == 1).Select(cr => cr.Customer1Id).Distinct().ToList();
            var output = (from x in Context.Customers where relations1.Any(cr => cr == x.Id) select x).ToList();

            _thisCustomer = getCustomerById(thiscustomerId);
            return output;
        }

        /// <summary>
        /// Same shape as getBillers, but filters on RelationTypeId 2.
        /// </summary>
        public IEnumerable<Customer> getPayors()
        {
            if (_userInfo == null) return null;
            int thiscustomerId = _userInfo.CustomerId;

            var relations1 = Context.CustomerRelations.Where(cr => cr.CustomerId == thiscustomerId && cr.Customer1Id != thiscustomerId && cr.RelationTypeId == 2).Select(cr => cr.Customer1Id).Distinct().ToList();
            var output = (from x in Context.Customers where relations1.Any(cr => cr == x.Id) select x).ToList();

            _thisCustomer = getCustomerById(thiscustomerId);
            return output;
        }

        public Customer getCustomerById(int id)
        {
            return Context.Customers.Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Returned unmaterialized, so the query runs when the caller enumerates it; it yields
        /// every customer except the caller's own.
        /// </summary>
        public IEnumerable<Customer> getAllCustomers()
        {
            if (_userInfo == null) return null;
            return Context.Customers.Where(x => x.Id != _userInfo.CustomerId);
        }

        /// <summary>
        /// Lazily fills the cache through getCustomers; with no user set, that call returns early
        /// and this returns null.
        /// </summary>
        public Customer getCurrent()
        {
            if (_thisCustomer == null)
            {
                getCustomers();
            }

            return _thisCustomer;
        }

        public IQueryable<TransactionStatus> getTransactionStatuses()
        {
            return Context.TransactionStatuses;
        }

        /// <summary>
        /// Attachments are eager-loaded. Without a user, the always-false filter gives an empty but
        /// still composable query instead of null.
        /// </summary>
        public IQueryable<Transaction> getCustomerTransactions()
        {
            if (_userInfo != null)
                return Context.Transactions.Include("Attachment").Where(t => t.PayorId == _userInfo.CustomerId || t.BillerId == _userInfo.CustomerId);
            else
                return Context.Transactions.Where(t => false);
        }

        public IQueryable<TransactionRelatedNumber> getTransactionRelatedNumbers()
        {
            return Context.TransactionRelatedNumbers;
        }

        public IQueryable<TransactionDisputeDetail> getTransactionDisputeDetail()
        {
            return Context.TransactionDisputeDetails;
        }

        public IQueryable<DisputeCategory> getDisputeCategories()
        {
            return Context.DisputeCategories;
        }

        public IQueryable<DisputeReason> getDisputeReasons()
        {
            return Context.DisputeReasons;
        }
        #endregion CustomerInfo

        /// <summary>
        /// Returns the same set as getTransactionDisputeDetail.
        /// </summary>
        public IQueryable<TransactionDisputeDetail> getTransactionDisputeDetails()
        {
            return Context.TransactionDisputeDetails;
        }

        #region Transactions
        public IQueryable<TransactionHistory> getTransactionHistory()
        {
            return Context.TransactionHistory;
        }

        
        public IQueryable<TransactionAttachment> getAttachments()
        {
            return Context.Attachment;
        }
        /// <summary>
        /// Newest attachment for the transaction, by highest Id; null when it has none.
        /// </summary>
        public TransactionAttachment getAttachmentByTxnId(int id)
        {
            return Context.Attachment.OrderByDescending(o => o.Id).Where(x => x.TransactionId == id).FirstOrDefault();
        }

        public IQueryable<Transaction> getTransactionById(int id)
        {
            return Context.Transactions.Where(t => t.Id == id);
        }
        

        public IQueryable<TransactionStatus> getTransactionStatusById(int id)
        {
            return Context.TransactionStatuses.Where(x => x.Id == id);
        }

        public IQueryable<TransactionAttachment> getAttachmentById(int id)
        {
            return Context.Attachment.Where(t => t.Id == id);
        }

        /// <summary>
        /// Saves immediately; returns true unless SaveChanges throws, in which case the exception
        /// propagates.
        /// </summary>
        public bool AddTransactionAttachment(TransactionAttachment attachment)
        {
            Context.Attachment.Add(attachment);
            Context.SaveChanges();
            return true;
        }

        /// <summary>
        /// Copies only Active and ViewableByOtherParty onto the tracked row; every other field of
        /// updatedObject is ignored.
        /// </summary>
        public bool UpdateTransactionAttachment(TransactionAttachment updatedObject)
        {
            var existing = Context.Attachment.Where(x => x.Id == updatedObject.Id).FirstOrDefault();
            existing.Active = updatedObject.Active;
            existing.ViewableByOtherParty = updatedObject.ViewableByOtherParty;
            Context.SaveChanges();
            return true;
        }

        /// <summary>
        /// Returns true whether or not a row with that id existed.
        /// </summary>
        public bool RemoveTransactionAttachment(int id)
        {
            var existing = Context.Attachment.Where(x => x.Id == id).FirstOrDefault();
            if (existing != null)
            {
                Context.Attachment.Remove(existing);
                Context.SaveChanges();
            }
            return true;

        }

        public enum EGroupNotify
        {
            Verifiers,
            Managers,
            Officers
        }


        /// <summary>
        /// Returns every user whose CustomerId equals id.
        /// </summary>
        public IQueryable<User> UsersToNotify(int id, EGroupNotify group)
        {
            return Context.User.Where(x => x.CustomerId == id);
        }

        public IQueryable<User> getUsers()
        {
            return Context.User;
        }

        public User GetUserById(int id)
        {
            return Context.User.Where(x => x.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// baseline limits the set to transactions where the caller is payor or biller, and each
        /// Count runs as its own database query, ten in all. A transaction where the caller is on
        /// both sides counts in both the Biller and Payor figures. The two All figures have no
        /// status filter. With no user, result is returned as constructed.
        /// </summary>
        public TransactionCount getTransactionCounts()
        {
            TransactionCount result = new TransactionCount();
            if (_userInfo != null)
            {
                var baseline = Context.Transactions.Where(t => t.PayorId == _userInfo.CustomerId || t.BillerId == _userInfo.CustomerId);
                result.BillerAll = baseline.Where(t => t.BillerId == _userInfo.CustomerId).Count();
                result.PayorAll = baseline.Where(t => t.PayorId == _userInfo.CustomerId).Count();
                result.BillerPending = baseline.Where(t => t.BillerId == _userInfo.CustomerId && t.TransactionStatusId == (int)EStatus.Pending).Count();
                result.PayorPending = baseline.Where(t => t.PayorId == _userInfo.CustomerId && t.TransactionStatusId == (int)EStatus.Pending).Count();
                result.BillerVerified = baseline.Where(t => t.BillerId == _userInfo.CustomerId && t.TransactionStatusId == (int)EStatus.Verified).Count();
                result.PayorVerified = baseline.Where(t => t.PayorId == _userInfo.CustomerId && t.TransactionStatusId == (int)EStatus.Verified).Count();
                result.BillerApproved = baseline.Where(t => t.BillerId == _userInfo.CustomerId && t.TransactionStatusId == (int)EStatus.Approved).Count();
                result.PayorApproved = baseline.Where(t => t.PayorId == _userInfo.CustomerId && t.TransactionStatusId == (int)EStatus.Approved).Count();
                result.BillerDisputed = baseline.Where(t => t.BillerId == _userInfo.CustomerId && t.TransactionStatusId == (int)EStatus.Disputed).Count();
                result.PayorDisputed = baseline.Where(t => t.PayorId == _userInfo.CustomerId && t.TransactionStatusId == (int)EStatus.Disputed).Count();
            }


            return result;
        }

        #endregion Transactions 

        #region Settings/Functions to Refactor/move/Rethink
        public IQueryable<City> getCities()
        {
            return Context.City;
        }

        public IQueryable<Country> getCountries()
        {
            return Context.Country;
        }
        public IQueryable<State> getStates()
        {
            return Context.State;
        }
        public IQueryable<CustomerRelation> getCustomerRelations()
        {
            return Context.CustomerRelations;
        }
        #endregion

        #region transaction Details

        public IQueryable<TransactionDisputeDetail> getTransactionDisputeDetailsByTxnId(int id)
        {
            return Context.TransactionDisputeDetails.Where(x => x.TransactionId == id);
        }

        public DisputeReason getDisputeReasonsById(int id)
        {
            return Context.DisputeReasons.Where(x => x.Id == id).FirstOrDefault();
        }

        public DisputeCategory getDisputeCategoriesById(int id)
        {
            return Context.DisputeCategories.Where(x => x.Id == id).FirstOrDefault();
        }

        public IQueryable<TransactionComment> getTransactionComments()
        {
            return Context.TransactionComments;
        }

        public IQueryable<TransactionComment> getTransactionCommentsByTxnId(int id)
        {
            return Context.TransactionComments.Where(x => x.TransactionId == id);
        }

        public TransactionComment getTransactionCommentById(int id)
        {
            return Context.TransactionComments.Where(x => x.Id == id).FirstOrDefault();
        }



        #endregion

        //CUSTOMER FUNCTIONS


        public IQueryable<DORRERIATask> getTasks()
        {
            return Context.Tasks;
        }

        /// <summary>
        /// SaveChanges returns the number of rows written, so zero means nothing was stored and the
        /// call throws.
        /// </summary>
        public void createCustomer(Customer c)
        {
            Context.Customers.Add(c);
            if (Context.SaveChanges() <= 0)
            {
                 throw new Exception("Could not create customer");
            }
        }

        /// <summary>
        /// Find checks entities already tracked before querying the database. Every listed field is
        /// overwritten, including with null values, and the city is stored as a name, not an id.
        /// Returns false when the customer does not exist.
        /// </summary>
        public bool updateCustomerInfo(int customer_id, string name, string address, string phone, string fax, string dba, string tin, string city, int state_id, string zipcode, string PhoneExt)
        {
            Customer c = Context.Customers.Find(customer_id);
            if (c != null)
            {
                c.LegalName = name;
                c.Address = address;
                c.Phone = phone;
                c.Fax = fax;
                c.Dba = dba;
                c.Tin = tin;
                c.StateId = state_id;
				c.ZipPostal = zipcode;
                c.PhoneExt = PhoneExt;
                c.CityName = city;
                Context.SaveChanges();
                return true;
            }
            return false;
        }


        /// <summary>
        /// Looks for an existing bank account equal to either the debit or the credit triple of
        /// bank id, number and routing number. potentialMatches is a query, so each Count, Select
        /// and Where below runs again against the database.
        /// </summary>
        public Customer findCustomerDuplicate(RegCustomer customer, out int bankAccountTypeMatched)
        {
            bankAccountTypeMatched = 0;
            var potentialMatches = Context.BankAccount.Include("Customer").Where(x => (x.BankId == customer.DebitBank && x.Number == customer.DebitAccount && x.RoutingNumber == customer.DebitRouting) ||
                                                                        (x.BankId == customer.CreditBank && x.Number == customer.CreditAccount && x.RoutingNumber == customer.CreditRouting));
            if (potentialMatches.Count() > 0)
            {
                // Matches that belong to more than one customer cannot be resolved to a single
                // duplicate, so the call fails with a coded error.
                if (potentialMatches.Select(x => x.CustomerId).Distinct().Count() > 1)
                {
                    throw new CustomException(ErrorCodes.BankAccountAlreadyAssigned);
                }

                // Both lists are narrowed by account number only, inside the bank and routing
                // matches already found.
                var debitTypeMatches = potentialMatches.Where(acc => acc.Number == customer.DebitAccount).ToList();
                var creditTypeMatches = potentialMatches.Where(acc => acc.Number == customer.CreditAccount).ToList();

                // bankAccountTypeMatched works as flags: +1 when a debit-number match has Type 1,
                // +2 when a credit-number match has Type 2. Example: both found gives 3; only the
                // credit match gives 2.
                if (debitTypeMatches.Count() > 0)
                {
                    if (debitTypeMatches.Where(acc => acc.Type == 1).Count() > 0)
                    {
                        bankAccountTypeMatched += 1;
                    }
                }

                if (creditTypeMatches.Count() > 0)
                {
                    if (creditTypeMatches.Where(acc => acc.Type == 2).Count() > 0)
                    {
                        bankAccountTypeMatched += 2;
                    }
                }

                // After the check above, every match belongs to the same customer, so the first
                // one's Customer, loaded by the Include, stands for them all.
                return potentialMatches.FirstOrDefault().Customer;
            }

            return null;
        }

        /// <summary>
        /// First throws when no customer has that id; the Include loads Users, which are then
        /// counted in memory.
        /// </summary>
        public int UsersCountFromCustomer(int customer_id)
        {
            return Context.Customers.Include("Users").Where(c => c.Id == customer_id).First().Users.Count;
        }

        /// <summary>
        /// All accounts are added before a single save. SaveChanges counts every row written, so
        /// reporting fewer rows than accounts means at least one insert did not happen.
        /// </summary>
        public void createBankAccounts(List<BankAccount> bankAccounts)
        {
            foreach (var bankAccount in bankAccounts)
            {
                Context.BankAccount.Add(bankAccount);
            }
            if (Context.SaveChanges() < bankAccounts.Count)
            {
                throw new Exception("Could not create all bank accounts");
            }
        }

        /// <summary>
        /// Linking through the Customer navigation property lets EF set the user's foreign key on
        /// save; throws if the save writes nothing.
        /// </summary>
        public User addCustomertoUser(Customer customer, string userName)
        {
            var user = Context.User.FirstOrDefault(x => x.UserName == userName);
            user.Customer = customer;

            if (Context.SaveChanges() <= 0)
            {
                throw new Exception("Could not connect user account with customer");
            }

            return user;
        }

        public IQueryable<Bank> getBanks()
        {
            return Context.Bank;
        }

        /// <summary>
        /// The by-id lookups below return null when no row matches.
        /// </summary>
        public City getCityById(int id)
        {
            return Context.City.Where(c => c.Id == id).FirstOrDefault();
        }

        public State getStateById(int id)
        {
            return Context.State.Where(s => s.Id == id).FirstOrDefault();
        }

        public Bank getBankById(int id)
        {
            return Context.Bank.Where(b => b.Id == id).FirstOrDefault();
        }
    }
}
