namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent user connecting.
    /// </summary>
    public interface IOxADUser
    {
        #region Array Functions
        /// <summary>
        /// Get state administrator. (TRUE => is administrator OR FALSE).
        /// </summary>
        bool IsAdmin { get; }

        /// <summary>
        /// Get the security Key.
        /// </summary>
        string SecurityKey { get; }
        #endregion

        #region Array Informations
        /// <summary>
        /// The email adress.
        /// </summary>
        string Email { get; }
        #endregion
    }
}
