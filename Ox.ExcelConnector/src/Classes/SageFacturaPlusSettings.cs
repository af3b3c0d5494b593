using System;
using Ox.WinCRUDServices.Helpers;
using IxdeNia.Sys.Utils;
using System.Xml.Serialization;
using Ox.ExcelConnector.Helpers;
using System.IO;
using System.Text;

namespace Ox.ExcelConnector.Classes
{
    /// <summary>
    /// Binary serialization through Save and Load stores this class, so adding or renaming fields
    /// changes what older saved files can restore.
    /// </summary>
    [Serializable]
    public class SageFacturaPlusSettings
    {
        /// <summary>
        /// Name of the default product schema file.
        /// </summary>
        [XmlIgnore]
        public const string ProductSchemaDefaultFile = "SageFPProduct";

        /// <summary>
        /// Gets or sets the user file path.
        /// </summary>
        /// <value>The user file path.</value>
        public string UserFilePath { get; set; }

        /// <summary>
        /// Gets or sets the order file path.
        /// </summary>
        /// <value>The order file path.</value>
        public string OrderFilePath { get; set; }

        /// <summary>
        /// Gets the user schema file.
        /// </summary>
        /// <value>The user schema file.</value>
        [XmlIgnore]
        public string UserSchemaFile { get { return Misc.SageFPProductExportUserSchemaFileName(InnerServicesHelper.Identity.AccountId); } }

        /// <summary>
        /// Gets the order schema file.
        /// </summary>
        /// <value>The order schema file.</value>
        [XmlIgnore]
        public string OrderSchemaFile { get { return Misc.SageFPProductExportOrderSchemaFileName(InnerServicesHelper.Identity.AccountId); } }
       
        /// <summary>
        /// Gets the path of the default schema.
        /// </summary>
        /// <value>The product schema path.</value>
        [XmlIgnore]
        public string ProductSchemaPath { get { return Misc.SageFPProductImportSchemaFileName(InnerServicesHelper.Identity.AccountId); } }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        [XmlIgnore]
        public bool IsValid { get { return true; } }

        /// <summary>
        /// Gets the file encoding.
        /// </summary>
        /// <value>The file encoding.</value>
        [XmlIgnore]
        public Encoding FileEncoding { get { return Encoding.GetEncoding(@"iso-8859-1"); } }

        /// <summary>
        /// AccountId is persisted, but the file paths below are built from the current identity,
        /// not from this value.
        /// </summary>
        public int AccountId { get; set; }

        public void Save()
        {
            SerializationUtils.SaveObjectBinnary(Misc.SageFPSettingsFileName(InnerServicesHelper.Identity.AccountId), this);
        }

        /// <summary>
        /// The accountId parameter is never used. The file name and the new instance both come from
        /// InnerServicesHelper.Identity.AccountId.
        /// </summary>
        public static SageFacturaPlusSettings Load(int accountId)
        {
            SageFacturaPlusSettings settings;
            // When no saved file exists, the result is a fresh instance with both paths null.
            if (File.Exists(Misc.SageFPSettingsFileName(InnerServicesHelper.Identity.AccountId)))
            {
                settings = SerializationUtils.LoadObjectBinnary<SageFacturaPlusSettings>(Misc.SageFPSettingsFileName(InnerServicesHelper.Identity.AccountId));
            }
            else
                settings = new SageFacturaPlusSettings(InnerServicesHelper.Identity.AccountId);
            return settings;
        }

        public SageFacturaPlusSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SageFacturaPlusSettings"/> class with an account id
        /// </summary>
        /// <param name="accountId">The account id.</param>
        public SageFacturaPlusSettings(int accountId)
        {
            AccountId = accountId;
        }

        /// <summary>
        /// Gets the order file.
        /// </summary>
        /// <returns>order file name with path if the folder exists, else null</returns>
        public string GetOrderFile()
        {
            // The timestamp has second resolution, so two exports in the same second get the same
            // name, e.g. csvOrdersDown_20240102_030405.csv.
            if (Directory.Exists(OrderFilePath))
                return Path.Combine(OrderFilePath, string.Format("csvOrdersDown_{0:yyyyMMdd_HHmmss}.csv", DateTime.Now));
            return null;
        }

        /// <summary>
        /// Customer files go into UserFilePath. No directory check is made here,
        /// and an unset UserFilePath gives null.
        /// </summary>
        public string GetUserFile()
        {
            if (string.IsNullOrEmpty(UserFilePath))
                return null;
            return Path.Combine(UserFilePath, string.Format("csvCustomersDown_{0:yyyyMMdd_HHmmss}.csv", DateTime.Now));
        }
    }
}
