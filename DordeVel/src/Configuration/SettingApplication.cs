namespace DordeVel.Configuration
{
    /// <summary>
    /// Point d'accès à la section de configuration de l'application.
    /// </summary>
    public static class SettingApplication
    {
        /// <summary>
        /// Le nom de la section de configuration.
        /// </summary>
        public const string SectionName = "SettingApplication";

        /// <summary>
        /// Obtient une configuration d'application par défaut.
        /// </summary>
        /// <returns>la configuration par défaut</returns>
        public static IOxSettingApplication Default()
        {
            // Each call returns a new section in which every child element uses its defaults, and
            // nothing is read from the file.
            return new OxSettingApplication();
        }
    }
}
