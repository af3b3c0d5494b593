namespace IxdeNia.Sys.ITCData.Data.GMap
{
    /// <summary>
    /// Représente une classe de base pour la création et la gestion des SQLCommandes objets-relationnelles.
    /// </summary>
    public abstract class ITCAbstractProviderSQLCommande : Interfaces.IITCProviderSQLCommande
	{
        /// <summary>
        /// Implementations receive the driver manager as context and return the commands keyed by
        /// mapped class.
        /// </summary>
        public abstract Interfaces.IITCResultSQLCommande NewCommande(ManagerDrivers.ITCManagerDriver in_Context, ExpertSQL.ITCTypeRequete in_TypeRequete);

		/// <summary>
        /// Créer une instance de la classe ITCAbstractProviderSQLCommande
		/// </summary>
        protected ITCAbstractProviderSQLCommande()
            : base()
		{ }
    }
}
