using System;

using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// Serializable, so instances are copied across appdomains instead of proxied.
    /// </summary>
    [Serializable]
    public class DemoOperationsState
    {
        /// <summary>
        /// Catalogue ou Produit.
        /// </summary>
        public SettingType SettingType { get; set; }

        /// <summary>
        /// Import ou Export.
        /// </summary>
        public OperationType OperationType { get; set; }

        /// <summary>
        /// Status de l'opération pour le dernier appel.
        /// </summary>
        public OperationStatus OperationStatus { get; set; }

        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Classe pour les paramètres partagés des scripts
    /// </summary>
    public class SharedOperationsSettings : MarshalByRefObject
    {

        /// <summary>
        /// Script à exécuter, on mémorise si le script est actif ou non.
        /// </summary>
        public Boolean OperationToExecute { get; set; }
        /// <summary>
        /// Boolean indiquant si le script doit être exécuté sur tous les enregistrements.
        /// </summary>
        public Boolean AllOperations { get; set; }
        /// <summary>
        /// Si ALLOperations == false, c'est ce paramètre qui détermine le nombre d'enregistrement à traiter.
        /// </summary>
        public int NumberToExecute { get; set; }
        /// <summary>
        /// Valeur MAX pour ce script.
        /// </summary>
        public int NumberMaxToExecute { get; set; }
        /// <summary>
        /// Indque si l'exécution du script nécessite une configuration préalable.
        /// </summary>
        public Boolean OperationAllowed { get; set; }
    }

    /// <summary>
    /// Proxied across appdomains by reference. GenericSettings carries the settings as a string
    /// because the underlying settings types are not serializable.
    /// </summary>
    public class SharedSettings : MarshalByRefObject
    {
        public int AccountID { get; set; }

        public SettingType Type { get; set; }

        /// <summary>
        /// Kept as a string so it can cross the appdomain boundary.
        /// </summary>
        public string GenericSettings { get; set; } // Pas de Seialisable sur DesignSettings ni sur SettingsBase


        /// <summary>
        /// description des paramètres un paramètre par script
        /// </summary>
        public SharedOperationsSettings SharedOperationsSettings { get; set; }
    }
}
