using Ox.Sys.OxSecurity;
using Ox.Sys.Network;
using System.Security.Permissions;

namespace Ox.DataPlug.Application.Classes
{
    /// <summary>
    /// Sealed WSIdentity implementation.
    /// </summary>
    public sealed class WSCRUDIdentity : AbstractWSIdentity
    {
        /// <summary>
        /// The site name
        /// </summary>
        private string siteName = string.Empty;

        /// <summary>
        /// The account's id
        /// </summary>
        private int _AccountId = -1;
        /// <summary>
        /// The lang id
        /// </summary>
        private int _LangId = -1;
        /// <summary>
        /// The is admin
        /// </summary>
        private bool _IsAdmin;
        /// <summary>
        /// The iso lang
        /// </summary>
        private string _IsoLang = string.Empty;
        /// <summary>
        /// The _ country ISO code
        /// </summary>
        private string _CountryISOCode = string.Empty;
        /// <summary>
        /// The email
        /// </summary>
        private string _Email = string.Empty;
        /// <summary>
        /// The token
        /// </summary>
        private string _Token;
        /// <summary>
        /// The Instance number of the dataplug.
        /// </summary>
        private int _InstanceID;
        /// <summary>
        /// The current status
        /// </summary>
        private AuthenticationStatusCode _Status = AuthenticationStatusCode.Authorized;

        /// <summary>
        /// Gets the name of the site.
        /// </summary>
        /// <value>The name of the site.</value>
        public override string SiteName { get { return this.siteName; } }

        /// <summary>
        /// Sets the account id.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        internal void SetAccountId(int accountId)
        {
            // Lets code in this assembly change the account id after construction, outside the
            // protected setter.
            _AccountId = accountId;
        }

        /// <summary>
        /// Gets the account id.
        /// </summary>
        /// <value>The account id.</value>
        public override int AccountId
        {
            get { return _AccountId; }
            protected set { _AccountId = value; }
        }
        /// <summary>
        /// Gets the lang id.
        /// </summary>
        /// <value>The lang id.</value>
        public override int LangId
        {
            get { return _LangId; }
        }

        /// <summary>
        /// Gets the iso lang.
        /// </summary>
        /// <value>The iso lang.</value>
        public override string IsoLang
        {
            get { return _IsoLang; }
        }

        /// <summary>
        /// Gets the ISO code of the country.
        /// </summary>
        /// <value>The ISO code of the country.</value>
        public override string CountryISOCode
        {
            get { return _CountryISOCode; }
        }
        /// <summary>
        /// Gets the email.
        /// </summary>
        /// <value>The email.</value>
        public override string Email
        {
            get { return _Email; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is admin.
        /// </summary>
        /// <value><c>true</c> if this instance is admin; otherwise, <c>false</c>.</value>
        public override bool IsAdmin
        {
            get
            {
                return _IsAdmin;
            }
        }
        /// <summary>
        /// Gets the token.
        /// </summary>
        /// <value>The token.</value>
        public override string Token
        {
            // The getter asserts member-access reflection permission for its callers under code
            // access security.
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get
            {
                return _Token;
            }
        }
        /// <summary>
        /// Gets or sets the instance ID.
        /// </summary>
        /// <value>The instance ID.</value>
        public override int InstanceID
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return _InstanceID; }
            set { this._InstanceID = value; }
        }

        /// <summary>
        /// Always Success, since nothing in this class changes the status.
        /// </summary>
        public override AuthenticationStatusCode Status
        {
            get
            {
                return this._Status;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WSCRUDIdentity"/> class.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="accountsID">The accounts ID.</param>
        internal WSCRUDIdentity(string token, int accountsID = -1)
        {
            // Only the token and account id come in; the other values keep their field defaults,
            // such as -1 for LangId and empty strings for text.
            this._AccountId = accountsID;
            _Token = token;
            // Currency stays -1 and the security key null for every instance, as nothing in this
            // class sets them later.
            currencyCode = -1;
            securityKey = null;
        }

        #region Votre WSIdentity

        /// <summary>
        /// Determines whether [is open enterprise].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is open enterprise]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsOpenEntreprise
        {
            // This identity always reports a non open enterprise account.
            get { return false; }
        }

        /// <summary>
        /// The currency code
        /// </summary>
        private int currencyCode;

        /// <summary>
        /// Gets the currency of the current catalog.
        /// </summary>
        /// <returns></returns>
        public override int CurrencyCode
        {
            get { return currencyCode; }
        }

        private string securityKey;

        /// <summary>
        /// Gets the security key of the current merchant
        /// </summary>
        /// <returns></returns>
        public override string SecurityKey
        {
            get { return securityKey; }
        }
        #endregion
    }
}
