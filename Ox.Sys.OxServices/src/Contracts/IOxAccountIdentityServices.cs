using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxSecurity;
using System.Xml.Serialization;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Provide informations about account identity.
    /// </summary>
    [Rules.OxWSInfos(0, Name = "OxAccountIdentityServices", AllAccess = true, Public = false)]
    public interface IOxAccountIdentityServices : IOxService
    {
        #region AccountProperties
        /// <summary>
        /// Function ID: 20010
        /// Provide information about account.
        /// </summary>
        /// <returns></returns>
        [Rules.OxWSMethodInfos(20010, 0, Name = "AccountSettingGet", Public = false, AllAccess = true)]
        IAccountSetting AccountSettingGet(IWSIdentity identity);

        /// <summary>
        /// Provide information about account properties with specified identity.
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        [Rules.OxWSMethodInfos(20020, 0, Name = "AccountPropertiesGet", AllAccess = true)]
        IAccountIdentityProperties AccountPropertiesGet(IWSIdentity identity);

        /// <summary>
        /// Provide informations about account properties with specified identity.
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        [Rules.OxWSMethodInfos(20020, 0, Name = "AccountPropertiesGet2", Public = false)]
        IAccountIdentityProperties AccountPropertiesGet(IOxWSSecurityEnvironment wsEnvironment, IWSIdentity identity);
        #endregion
    }

    /// <summary>
    /// Represent account setting.
    /// </summary>
    [XmlRoot("AccountSetting")]
    public interface IAccountSetting : System.IDisposable
    {
        #region Proprietes
        /// <summary>
        /// Symbole of currency account.
        /// </summary>
        string CurrencySymbol { get; }
        /// <summary>
        /// Name of currency account.
        /// </summary>
        string CurrencyName { get; }
        /// <summary>
        /// Code of currency account. (978=EURO;826=GBP;124=CAN;756=CHF;840=USD)
        /// </summary>
        int CurrencyCode { get; }
        #endregion
    }

    /// <summary>
    /// Represent an account properties.
    /// </summary>
    [XmlRoot("AccountIdentityProperties")]
    public interface IAccountIdentityProperties : System.IDisposable
    {
        #region Proprietes
        /// <summary>
        /// Get the name of the comapny.
        /// </summary>
        string SiteName { get; }

        /// <summary>
        /// Get the id account.
        /// </summary>
        int AccountId { get; }

        /// <summary>
        /// The language ID (1036=FR,1033=EN,2060=BE,4108=CH).
        /// </summary>
        int LangId { get; }

        /// <summary>
        /// Return the ISO language (fr,en).
        /// </summary>
        string IsoLang { get; }

        /// <summary>
        /// Get the AccessRights account.
        /// </summary>
        IOxAccessRights AccessRights { get; }

        /// <summary>
        /// Get the account settings.
        /// </summary>
        IAccountSetting Setting { get; }
        #endregion
    }
}
