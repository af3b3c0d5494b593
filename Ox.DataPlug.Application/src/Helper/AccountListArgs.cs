/*
 * Event data that carries one yes-or-no flag, set when the object is created and read-only after
 * that, telling handlers whether a site may be deleted.
 */
using System;

namespace Ox.DataPlug.Application.Helper
{
    class AccountListArgs : EventArgs
    {
        #region Members...
        private bool _canDeleteSite;
        #endregion

        #region Constructor(s)...
        public AccountListArgs(bool canDeleteSite)
        {
            _canDeleteSite = canDeleteSite;
        }
        #endregion

        #region Properties...
        public bool CanDeleteSite
        {
            get { return _canDeleteSite; }
        }
        #endregion
    }
}
