using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices;

namespace Ox.DataPlug.Application.Helper
{
    /// <summary>
    /// An identified user in the embfed DataPlug application
    /// </summary>
    public interface IDataPlugUser
    {
        /// <summary>
        /// The user's account name
        /// </summary>
        string AccountName { get; }
           /// <summary>
        /// The identity of the current user
        /// </summary>
        IWSIdentity Identity { get;}
        /// <summary>
        /// Gets or sets the data account.
        /// </summary>
        /// <value>The data account.</value>
        IDataAccount DataAccount { get; }
}
}
