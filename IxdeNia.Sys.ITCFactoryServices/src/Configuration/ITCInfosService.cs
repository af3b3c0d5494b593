/*
 * Describes one service entry: the shared ITCInfosElement properties plus NameFactoryServices,
 * which names the factory entry it refers to. Its static constructor adds that property to the
 * base class's shared schema, with the same converter and naming rule as Name.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Configuration
{
    //Configuration INSTANCE classe
    public sealed class ITCInfosService : ITCInfosElement, IITCInfosService
    {
        internal const String cst_p_NameFactoryServices = "NameFactoryServices";
        private static ConfigurationProperty p_NameFactoryServices;

        static ITCInfosService()
        {
            // Defaults to DefautFactoryService, so an entry without this attribute refers to the
            // built-in factory from ITCInfosFactoryService.Defaut. With NameConverter and
            // NameValidator the value follows the same pattern as a factory's Name; for example
            // "ITCFactoryServices" passes it.
            p_NameFactoryServices = new ConfigurationProperty(cst_p_NameFactoryServices,
                typeof(System.String),
                ITCInfosFactoryService.DefautFactoryService,
                ITCInfosElement.NameConverter,
                ITCInfosElement.NameValidator,
                ConfigurationPropertyOptions.None);

            ITCInfosElement.PropertyCollection.Add(p_NameFactoryServices);
        }

        #region constructeur
        public ITCInfosService() : base() { }
	    #endregion

        #region IITCInfosService membres

        [TypeNameValidator()]
        [ConfigurationProperty(cst_p_NameFactoryServices,
            IsRequired = false,
            IsKey = false,
            DefaultValue = "")]
        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        public String NameFactoryServices
        {
            get { return ((System.String)this[p_NameFactoryServices]); }
            set { this[p_NameFactoryServices] = value; }
        }
        #endregion
    }
}
