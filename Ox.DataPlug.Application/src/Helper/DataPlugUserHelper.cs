/*
 * Authenticates the account and stores it. A private user object owns an authentication identity
 * and an account record. TokenIsValid sends the account's token to the authentication proxy. On
 * success it fills the account's id and name from the reply and attaches a new identity to the
 * user. SaveAccountData then writes the account through the account CRUD service, inserting it
 * when Select fails and updating it otherwise, and LoadDataAccount reads it back. Proxy services
 * come from one static factory shared by all calls, while each CRUD service is created and
 * disposed within its call.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.ProxyApplicationServices.Services;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using DordeVel.Helpers;
using Ox.DataPlug.Application.Resources;
using DordeVel.UI;
using Ox.DataPlug.Application.Classes;

namespace Ox.DataPlug.Application.Helper
{
    #region Public Methods...
    /// <summary>
    /// TokenIsValid always casts IDataPlugUser to the private DataPlugUser, and SaveAccountData
    /// does so when UpdateAll is set, so these paths throw InvalidCastException for any other
    /// implementation.
    /// </summary>
    public static class DataPlugUserHelper
    {
        #region Embedded Class...
        /// <summary>
        /// Owns its identity and account: replacing either through its setter, or disposing the
        /// user, frees the held instance through ClassUtils.FreeAndNull.
        /// </summary>
        private sealed class DataPlugUser : Ox.Sys.OxObject, IDataPlugUser
        {
            #region Members...
            private IWSIdentity identity;
            private IDataAccount dataAccount;
            #endregion

            #region OxObject Members...
            /// <summary>
            /// The finally makes the base disposal run even if freeing the account or identity
            /// throws.
            /// </summary>
            protected override void ExpliciteDispose()
            {
                try
                {
                    ClassUtils.FreeAndNull(ref dataAccount);
                    ClassUtils.FreeAndNull(ref identity);
                }
                finally
                {
                    base.ExpliciteDispose();
                }
            }
            #endregion

            #region Properties...
            /// <summary>
            /// Requires DataAccount to be set, since the name is read straight from the held
            /// account.
            /// </summary>
            public string AccountName
            {
                get { return dataAccount.Name; }
            }

            public IWSIdentity Identity
            {
                get { return identity; }
                set
                {
                    // Assigning the instance already held skips the free, so setting the same
                    // identity again does not dispose it; any other value, null included, frees
                    // the old one first.
                    if (identity != value)
                    {
                        ClassUtils.FreeAndNull(ref identity);
                    }
                    identity = value;
                }
            }
            public IDataAccount DataAccount
            {
                get { return dataAccount; }
                set
                {
                    // Same ownership rule as Identity: a different account frees the old one
                    // before the new one is stored.
                    if (dataAccount != value)
                    {
                        ClassUtils.FreeAndNull(ref dataAccount);
                    }
                    dataAccount = value;
                }
            }
            #endregion
        }
        #endregion

        #region Members...
        /// <summary>
        /// One factory shared by every static call; each proxy service it creates is disposed by a
        /// using block after its single call.
        /// </summary>
        private static OxFactoryProxyService factoryProxyService = new OxFactoryProxyService();

        #endregion

        #region Methods...
        /// <summary>
        /// Asks the authentication proxy for a token that matches authKey; sender is only passed to
        /// the factory that creates the service.
        /// </summary>
        public static IDataResult<string> AuthenticationIsValid(object sender, string authKey)
        {
            using (ProxyAuthenticationService proxyAuthenticationService = factoryProxyService.NewService<ProxyAuthenticationService>(sender))
            {
                return proxyAuthenticationService.GetToken(authKey);
            }
        }

        /// <summary>
        /// Insert-or-update of the user's account. UpdateAll chooses between writing the whole
        /// caller-side copy and restoring only token, id and name onto the held account.
        /// </summary>
        public static IDataResult<IDataAccount> SaveAccountData(bool UpdateAll, IDataPlugUser user)
        {
            using (AccountCRUDService accountCRUDService = new AccountCRUDService())
            {
                // Requires the account to implement ICloneable; the copy is taken before Select
                // and Init, so it keeps the values the caller passed in.
                IDataAccount savedAccountData = (IDataAccount)((ICloneable)user.DataAccount).Clone();

                // An error from Select is read as the account not being stored yet and leads to an
                // insert; any other outcome leads to an update.
                IDataResult<IDataAccount> result = accountCRUDService.Select(user.DataAccount);

                if (result.IsError)
                {
                    // Not found, attempt to insert it
                    ((DataAccount)user.DataAccount).Init();    // Ensure that there is no data, so we are sure not to save wrong infos
                    // On insert the account has just been reset by Init, so the caller's token, id
                    // and name are put back before it is added.
                    user.DataAccount.Token = savedAccountData.Token;
                    user.DataAccount.Id = savedAccountData.Id;
                    user.DataAccount.Name = savedAccountData.Name;
                    IDataResult<int> insertResult = accountCRUDService.Add(user.DataAccount);

                    // The insert or update result is merged into the Select result, so the caller
                    // always gets back one IDataResult<IDataAccount>.
                    result.SetResult(insertResult);
                }
                else
                {
                    // Data was found, attempt to update it
                    if (UpdateAll)
                    {
                        ((DataPlugUser)user).DataAccount = savedAccountData;
                    }
                    else
                    {
                        // Only token, id and name come from the copy here; the other fields keep
                        // whatever the held account holds at this point.
                        user.DataAccount.Token = savedAccountData.Token;
                        user.DataAccount.Id = savedAccountData.Id;
                        user.DataAccount.Name = savedAccountData.Name;
                    }

                    // With UpdateAll, the copy has replaced the held account through the
                    // DataPlugUser setter, which frees the previous account, so every caller-side
                    // field is written.
                    IDataResult<int> updateResult = accountCRUDService.Update(user.DataAccount);
                    result.SetResult(updateResult);
                }

                return result;
            }
        }

        /// <summary>
        /// Checks the stored token with the authentication proxy and, on success, fills the
        /// account's id and name and attaches a fresh identity to the user. owner may be null, and
        /// then every UI step is skipped; a non-null owner must be a Form.
        /// </summary>
        public static IResult TokenIsValid(IWin32Window owner, IDataPlugUser user)
        {
            DataPlugUser _user = (DataPlugUser)user;

            using (ProxyAuthenticationService proxyAuthenticationService = factoryProxyService.NewService<ProxyAuthenticationService>(owner))
            {
                var _form = (Form)owner;

                try
                {
                    if (_form != null)
                    {
                        // Activate the wait cursor
                        _form.Cursor = Cursors.WaitCursor;
                    }

                    // The identity starts with account id -1 and receives the real id from the
                    // reply below.
                    var identity = new WSCRUDIdentity(_user.DataAccount.Token, -1);
                    var result = proxyAuthenticationService.Authentication(identity);
                    // A status code of 600 is handled like an error even when IsError is false, so
                    // no account data is taken from that reply.
                    if (!result.IsError && result.StatusCode != 600)
                    {
                        // Only replies containing the marker are accepted; any other successful
                        // reply ends with an unauthorized-account error instead of the proxy
                        // result.
                        if (STRUtils.Contains(result.Data, "[EXCEL]"))
                        {
                            // The reply is split on ';' with empty parts dropped; the first part
                            // is the account id and the second the name. For "42;shop;[EXCEL]" the
                            // id is 42 and the name "shop". int.Parse throws on a non-numeric
                            // first part, and the cursor is still restored.
                            string[] arrayString = STRUtils.StringToArrayString(result.Data, ";", StringSplitOptions.RemoveEmptyEntries);
                            identity.SetAccountId(int.Parse(arrayString[0]));

                            // sauvegarde du nom du compte dans les preferences
                            _user.DataAccount.Name = arrayString[1];
                            // A fixed domain suffix is appended to the name before it is stored.
                            _user.DataAccount.Name += ".webshop.example";

                            // Setting Identity frees any earlier identity the user held; the
                            // account id is then copied from the identity so both agree.
                            _user.Identity = identity;
                            _user.DataAccount.Id = identity.AccountId;
                        }
                        else
                        {
                            if (_form != null)
                            {
                                // Unauthorized account...You need to switch to a paying version
                                WFMessageBoxUtils.ShowTopMost(_form, SR.UnauthorizedAccount, _form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            return ResultServiceHelper.NewError(SR.UnauthorizedAccount);
                        }
                    }
                    else if (_form != null && result.StatusCode != 599)
                    {
                        // Failures with status 599 are returned without a message box; other
                        // failures are shown to the user, then returned.
                        WFMessageBoxUtils.ShowTopMost(_form, result.ErrorDetails, _form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Returned unchanged, so a successful call passes the proxy's own result back
                    // to the caller.
                    return result;
                }
                finally
                {
                    // Runs on every exit, including the unauthorized return and exceptions, so a
                    // wait cursor set above is always reset.
                    if (_form != null)
                    {
                        // Restore default cursor status
                        _form.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the user's account back through the CRUD service and calls ExtractData on the
        /// result before returning it.
        /// </summary>
        public static IResult LoadDataAccount(IDataPlugUser user)
        {
            using (AccountCRUDService accountCRUDService = new AccountCRUDService())
            {
                IDataResult<IDataAccount> result = accountCRUDService.Select(user.DataAccount);

                result.ExtractData();

                return result;
            }
        }

        private static int CountAccountData()
        {
            using (AccountCRUDService accountCRUDService = new AccountCRUDService())
            {
                // The cast gives the null argument the criterion type, so the call binds to the
                // Count that takes an IITCCritere.
                return accountCRUDService.Count((IITCCritere)null);
            }
        }
        #endregion
    }
    #endregion
}
