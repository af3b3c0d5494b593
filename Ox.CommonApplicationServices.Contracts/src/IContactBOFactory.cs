namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// The createAdress flag decides whether the new contact gets an address object.
    /// </summary>
    public interface IContactBOFactory : Ox.Sys.OxServices.Contracts.IOxEntityFactory
    {

        /// <summary>
        /// Create a ContactBO instance
        /// </summary>
        IContactBO NewContactBO(bool createAdress);

        /// <summary>
        /// Create a ContactBO instance
        /// </summary>
        IContactBO NewContactBO();

    }
}
