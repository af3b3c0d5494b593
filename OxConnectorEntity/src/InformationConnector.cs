using System;
using System.Diagnostics;
using IxdeNia.Sys;
using IxdeNia.Sys.Module;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;
using OxConnectorEntity.Helpers;
using OxConnectorEntity.Rules;

namespace OxConnectorEntity
{
    /// <summary>
    /// Représente la description d'un <see cref="IValnetiaConnector"/>
    /// </summary>
    [DebuggerDisplay("TypeOfConnector = {TypeOfConnector}")]
    internal sealed class InformationConnector : OxObject, IInformationConnector
    {
        /// <summary>
        /// Information sur le connecteur dans l'assembly.
        /// </summary>
        private ITCInfosAssembly infosAssembly;
        /// <summary>
        /// Type du connecteur
        /// </summary>
        private Type typeOfConnector;
        /// <summary>
        /// Support pour le mapping automatique
        /// </summary>
        private bool isAutoMapSupported;

        /// <summary>
        /// Renvoi les informations sur le <see cref="IValnetiaConnector"/> dans l'assembly.
        /// </summary>
        public ITCInfosAssembly InfosAssembly
        {
            get
            {
                return infosAssembly;
            }
        }

        /// <summary>
        /// Renvoi le type du <see cref="IValnetiaConnector"/>
        /// </summary>
        public Type TypeOfConnector
        {
            get { return typeOfConnector; }
        }

        /// <summary>
        /// Indique si le connecteur supporte le mapping automatique <see cref="NotAutoMapConnectorAttribute"/>.
        /// </summary>
        public bool IsAutoMapSupported
        {
            get { return isAutoMapSupported; }
        }

        #region CONSTRUCTOR
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="InformationConnector"/>
        /// </summary>
        /// <param name="typeOfConnector">Represente le type du connecteur.</param>
        /// <exception cref="OxArgumentNullException"><paramref name="typeOfConnector"/> est une référence nulle (Nothing en Visual Basic).</exception>
        /// <exception cref="OxTechnicalException"><paramref name="typeOfConnector" /> n'implente pas <see cref="IValnetiaConnector"/></exception>
        public InformationConnector(Type typeOfConnector)
        {
            if (typeOfConnector == null)
            {
                throw new OxArgumentNullException("typeOfConnector");
            }
            // The type must implement the connector contract; any other type is rejected before
            // any field is assigned.
            if (!ClassUtils.ClassIs(ConnectorHelper.ContractValnetiaConector, typeOfConnector))
            {
                throw new OxTechnicalException();
            }
            this.typeOfConnector = typeOfConnector;

            // Assembly information is read from the assembly that declares the connector type.
            infosAssembly = new ITCInfosAssembly(this.typeOfConnector.Assembly);

            // Auto-mapping is supported unless the type carries NotAutoMapConnectorAttribute; a
            // missing attribute means supported.
            isAutoMapSupported = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<NotAutoMapConnectorAttribute, Type>(this.typeOfConnector) == null;
        }
        #endregion

        #region IInformationConnector

        /// <summary>
        /// The explicit implementation exposes the same instance through the interface type.
        /// </summary>
        IITCInfosAssembly IInformationConnector.InfosAssembly
        {
            get { return infosAssembly; }
        }

        #endregion
    }
}
