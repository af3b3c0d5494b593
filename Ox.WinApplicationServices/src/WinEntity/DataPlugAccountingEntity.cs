using System;


using System.Xml.Serialization;


using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices;

namespace Ox.WinApplicationServices.WinEntity
{
    /// <summary>
    /// Represente the ValnetiaEntity: AccountingJournalEntries
    /// </summary>
    [XmlRoot("AccountingJournalEntries")]
    [SerializableAttribute]
    [ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
    public class DataPlugAccountingJournalEntriesEntity : ValnetiaEntity, IDataPlugAccountingJournalEntriesEntity
    {

        /// <summary>
        /// All fields below are marked XmlIgnore and IgnoreServicePropertyInfos, so XML
        /// serialization writes none of them; they are still copied by binary serialization through
        /// the Serializable attribute.
        /// </summary>
        int lineNumber;
        /// <summary>
        /// Represente the required field: LineNumber
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public int LineNumber
        {
            get
            {
                return lineNumber;

            }
            set
            {

                lineNumber = value;
            }
        }

        string journal;
        /// <summary>
        /// Represente the required field: Journal
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string Journal
        {
            get
            {
                return journal;
            }
            set
            {
                journal = value;
            }
        }
        string account;
        /// <summary>
        /// Represente the required field: Account
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string Account
        {
            get
            {
                return account;

            }
            set
            {

                account = value;
            }
        }
        string entryNumber;
        /// <summary>
        /// Represente the required field: EntryNumber
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string EntryNumber
        {
            get
            {
                return entryNumber;

            }
            set
            {
                entryNumber = value;

            }
        }
        string entryText;
        /// <summary>
        /// Represente the required field: EntryText
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string EntryText
        {
            get
            {
                return entryText;

            }
            set
            {
                entryText = value;

            }
        }
        double total;
        /// <summary>
        /// Represente the required field: Total
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public double Total
        {
            get
            {
                return total;

            }
            set
            {
                total = value;
            }
        }
        string entryType;
        /// <summary>
        /// Represente the required field: EntryType
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string EntryType
        {
            get
            {
                return entryType;

            }
            set
            {
                entryType = value;

            }
        }
        /// <summary>
        /// DateTime is a value type, so an unset date holds DateTime.MinValue, not null.
        /// </summary>
        DateTime entryDate;
        /// <summary>
        /// Represente the required field: EntryDate
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public DateTime EntryDate
        {
            get
            {
                return entryDate;

            }
            set
            {
                entryDate = value;

            }
        }
        DateTime entryDueDate;
        /// <summary>
        /// Represente the required field: EntryDueDate
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public DateTime EntryDueDate
        {
            get
            {
                return entryDueDate;

            }
            set
            {
                entryDueDate = value;

            }
        }
        string accountName;
        /// <summary>
        /// Represente the required field: AccountName
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string AccountName
        {
            get
            {
                return accountName;

            }
            set
            {
                accountName = value;

            }
        }
        string currency;
        /// <summary>
        /// Represente the required field: Currency
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string Currency
        {
            get
            {
                return currency;

            }
            set
            {
                currency = value;

            }
        }
        bool transferred;
        /// <summary>
        /// Represente the required field: Transferred
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public bool Transferred
        {
            get
            {
                return transferred;

            }
            set
            {
                transferred = value;

            }
        }
        string const1;
        /// <summary>
        /// Represente the required field: Const1
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string Const1
        {
            get
            {
                return const1;

            }
            set
            {
                const1 = value;

            }
        }
        string const2;
        /// <summary>
        /// Represente the required field: Const2
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string Const2
        {
            get
            {
                return const2;

            }
            set
            {
                const2 = value;

            }
        }
        string const3;
        /// <summary>
        /// Represente the required field: Const3
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string Const3
        {
            get
            {
                return const3;

            }
            set
            {
                const3 = value;

            }
        }
        string const4;
        /// <summary>
        /// Represente the required field: Const4
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string Const4
        {
            get
            {
                return const4;

            }
            set
            {
                const4 = value;

            }
        }
        string const5;
        /// <summary>
        /// Represente the required field: Const5
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string Const5
        {
            get
            {
                return const5;

            }
            set
            {
                const5 = value;

            }
        }

        /// <summary>
        /// Id is separate from ValnetiaID; the latter maps onto the inherited OxId.
        /// </summary>
        int id;
        /// <summary>
        /// Represente the required field: Id
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public int Id
        {
            get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

        /// <summary>
        /// Wraps the inherited OxId so the entity id can be read and set through the entity
        /// interface; null means no OxId is set.
        /// </summary>
        [XmlIgnore]
        public Nullable<int> ValnetiaID
        {
            get
			{
                return OxId;
			}
			set
			{
                OxId = value;
			}
		}
	}
        
    /// <summary>
    /// Represente the ValnetiaEntity: AccountingSettings
    /// </summary>
    [XmlRoot("AccountingSettings")]
    [SerializableAttribute]
    [ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
    public class DataPlugAccountingSettingsEntity : ValnetiaEntity, IDataPlugAccountingSettingsEntity
    {
        string salesJournal;
        /// <summary>
        /// Represente the required field: SalesJournal
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string SalesJournal
        {
            get
            {
                return salesJournal;
            }
            set
            {
                salesJournal = value;
            }
        }
        string salesAccount;
        /// <summary>
        /// Represente the required field: SalesAccount
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string SalesAccount
        {
            get
            {
                return salesAccount;

            }
            set
            {

                salesAccount = value;
            }
        }
        string customersAccount;
        /// <summary>
        /// Represente the required field: CustomersAccount
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string CustomersAccount
        {
            get
            {
                return customersAccount;

            }
            set
            {

                customersAccount = value;
            }
        }
        /// <summary>
        /// Stored as a short code; the meaning of each value is defined outside this class.
        /// </summary>
        short customersAccountNoType;
        /// <summary>
        /// Represente the required field: CustomersAccountNoType
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public short CustomersAccountNoType
        {
            get
            {
                return customersAccountNoType;

            }
            set
            {

                customersAccountNoType = value;
            }
        }
        string paymentJournal;
        /// <summary>
        /// Represente the required field: PaymentJournal
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string PaymentJournal
        {
            get
            {
                return paymentJournal;

            }
            set
            {

                paymentJournal = value;
            }
        }
        string paymentAccount;
        /// <summary>
        /// Represente the required field: PaymentAccount
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string PaymentAccount
        {
            get
            {
                return paymentAccount;

            }
            set
            {

                paymentAccount = value;
            }
        }
        string shippingAccount;
        /// <summary>
        /// Represente the required field: ShippingAccount
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string ShippingAccount
        {
            get
            {
                return shippingAccount;

            }
            set
            {

                shippingAccount = value;
            }
        }
        string discountAccount;
        /// <summary>
        /// Represente the required field: DiscountAccount
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string DiscountAccount
        {
            get
            {
                return discountAccount;

            }
            set
            {

                discountAccount = value;
            }
        }
        string salesTaxAccount;
        /// <summary>
        /// Represente the required field: SalesTaxAccount
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string SalesTaxAccount
        {
            get
            {
                return salesTaxAccount;

            }
            set
            {

                salesTaxAccount = value;
            }
        }
        string salesEcoTaxAccount;
        /// <summary>
        /// Represente the required field: SalesEcoTaxAccount
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string SalesEcoTaxAccount
        {
            get
            {
                return salesEcoTaxAccount;

            }
            set
            {

                salesEcoTaxAccount = value;
            }
        }
        bool applyDiscountAccounting;
        /// <summary>
        /// Represente the required field: ApplyDiscountAccounting
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public bool ApplyDiscountAccounting
        {
            get
            {
                return applyDiscountAccounting;

            }
            set
            {

                applyDiscountAccounting = value;
            }
        }
        /// <summary>
        /// Kept alongside AccountMaxLength, which gives the length a padded account number is
        /// measured against.
        /// </summary>
        bool completeAccountNumberWithZeros;
        /// <summary>
        /// Represente the required field: CompleteAccountNumberWithZeros
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public bool CompleteAccountNumberWithZeros
        {
            get
            {
                return completeAccountNumberWithZeros;

            }
            set
            {

                completeAccountNumberWithZeros = value;
            }
        }
        short accountMaxLength;
        /// <summary>
        /// Represente the required field: AccountMaxLength
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public short AccountMaxLength
        {
            get
            {
                return accountMaxLength;

            }
            set
            {

                accountMaxLength = value;
            }
        }
        string destinationPath;
        /// <summary>
        /// Represente the required field: DestinationPath
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string DestinationPath
        {
            get
            {
                return destinationPath;

            }
            set
            {

                destinationPath = value;
            }
        }
        short defaultSoftwareFormat;
        /// <summary>
        /// Represente the required field: DefaultSoftwareFormat
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public short DefaultSoftwareFormat
        {
            get
            {
                return defaultSoftwareFormat;

            }
            set
            {

                defaultSoftwareFormat = value;
            }
        }
        bool sendMail;
        /// <summary>
        /// Represente the required field: SendMail
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public bool SendMail
        {
            get
            {
                return sendMail;

            }
            set
            {

                sendMail = value;
            }
        }
        /// <summary>
        /// Id is distinct from ValnetiaID, which maps onto the inherited OxId.
        /// </summary>
        int id;
        /// <summary>
        /// Represente the required field: Id
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public int Id
        {
            get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

        /// <summary>
        /// Exposes the inherited OxId; a null value means no OxId is set.
        /// </summary>
        [XmlIgnore]
        public Nullable<int> ValnetiaID
        {
            get
			{
                return OxId;
			}
			set
			{
                OxId = value;
			}
		}
	}
        
    /// <summary>
    /// Represente the ValnetiaEntity: AccountingUserCategorySettings
    /// </summary>
    [XmlRoot("AccountingUserCategorySettings")]
    [SerializableAttribute]
    [ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
    public class DataPlugAccountingUserCategorySettingsEntity : ValnetiaEntity, IDataPlugAccountingUserCategorySettingsEntity
    {
        string userCategory;
        /// <summary>
        /// Represente the required field: UserCategory
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string UserCategory
        {
            get
            {
                return userCategory;
            }
            set
            {
                userCategory = value;
            }
        }
        string userCategoryAccount;
        /// <summary>
        /// Represente the required field: UserCategoryAccount
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public string UserCategoryAccount
        {
            get
            {
                return userCategoryAccount;

            }
            set
            {

                userCategoryAccount = value;
            }
        }
        /// <summary>
        /// Id is distinct from ValnetiaID, which reads and writes the inherited OxId.
        /// </summary>
        int id;
        /// <summary>
        /// Represente the required field: Id
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
		[XmlIgnore]
        public int Id
        {
            get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

        /// <summary>
        /// Passes straight through to the inherited OxId, including null.
        /// </summary>
        [XmlIgnore]
        public Nullable<int> ValnetiaID
        {
            get
			{
                return OxId;
			}
			set
			{
                OxId = value;
			}
		}
	}
        
}
