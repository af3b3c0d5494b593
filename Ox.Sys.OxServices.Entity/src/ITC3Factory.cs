/*
 * Supplies the factories that build access rights, service and method definitions, account
 * settings and account identity properties, each a thin wrapper over one entity constructor.
 * EntitySecurityFactories creates one instance of each factory and of the default security
 * environment in static readonly fields, and hands them out through getters. The default
 * environment looks up its dictionary and access controller in OxRuntimeWSDictionnary on each
 * read. Its administrator rights are built once, by turning each public service in the runtime
 * dictionary into a definition through WSDefinitionFactory. That factory must therefore exist
 * before those rights are built.
 */
using System;
using System.Collections.Generic;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.WSDictionnay;

namespace Ox.Sys.OxServices.Entity {
    /// <summary>
    /// Environment used when none is given. Its services and controller are read from the runtime
    /// dictionary on every access.
    /// </summary>
    [Serializable]
    internal sealed
        class _DefaultWSSecurityEnvironment : OxObject, IOxWSSecurityEnvironment {

        /// <summary>
        /// Builds the administrator rights once, holding every public service with all its public
        /// methods. If there is no dictionary factory or no dictionary, the result has AllAccess
        /// set and an empty service list.
        /// </summary>
        private static
            IOxAccessRights init() {
            OxAccessRights access = new OxAccessRights();
            // Rights start with AllAccess set, so they grant full access even when no service list
            // can be added below.
            access.AllAccess = true;

            if (OxRuntimeWSDictionnary.FactoryWSDictonary != null) {
                IOxWSDictonary wsDictonary
                    = OxRuntimeWSDictionnary.FactoryWSDictonary.GetWSDictonary();
                if (wsDictonary != null) {
                    List<OxWSDefinition> wservices = new List<OxWSDefinition>();
                    foreach (IOxWSInfos wsInfos in wsDictonary.WSInfos) {
                        // Non-public services are skipped, so the administrator list holds only
                        // services flagged Public.
                        if (wsInfos.Public) {
                            // The cast holds because the registered WSDefinitionFactory is
                            // OxWSDefinitionFactory, whose single-argument overload returns an
                            // OxWSDefinition.
                            wservices.Add(
                                (OxWSDefinition)EntitySecurityFactories.WSDefinitionFactory.NewWSDefinition(wsInfos));
                        }
                    }
                    // The setter marks these definitions as owned by this instance.
                    access.WServices = wservices.ToArray();
                }
            }

            return access;
        }

        /// <summary>
        /// Built once, during type initialisation. A dictionary registered later is not picked up,
        /// and every administrator's rights share these definitions.
        /// </summary>
        private static readonly IOxAccessRights _AllAccessRights = init();

        public static IOxAccessRights AllAccessRights {
            get { return _AllAccessRights; }
        }

        internal _DefaultWSSecurityEnvironment() { }

        public IOxWSDictonary WSDictionnay {
            // Unlike ServiceAccessController, which just returns whatever is registered, this
            // property reads a member of the controller. It throws a NullReferenceException when
            // no controller is registered.
            get { return OxRuntimeWSDictionnary.ServiceAccessController.WSDitionary; }
        }

        public IOxServiceAccessController ServiceAccessController {
            get { return OxRuntimeWSDictionnary.ServiceAccessController; }
        }

        /// <summary>
        /// Each call returns the same shared rights instance, not a copy, so a change made through
        /// one caller is seen by all.
        /// </summary>
        public IOxAccessRights Default {
            get { return AllAccessRights; }
        }
    }

    /// <summary>
    /// Creates access rights through the three OxAccessRights constructors.
    /// </summary>
    [Serializable]
    internal sealed
        class OxAccessRightsFactory
            : AbstractEntityFactory<IOxAccessRights>, IOxAccessRightsFactory {

        public OxAccessRightsFactory() : base() { }

        public IOxAccessRights NewAccessRights(IOxAccessRights accessRights) {
            // Copies existing rights. The remaining two overloads build rights for an identity,
            // either in the default environment or in a given one.
            return new OxAccessRights(accessRights);
        }

        public IOxAccessRights NewAccessRights(IWSIdentity identity) {
            return new OxAccessRights(identity);
        }

        public IOxAccessRights NewAccessRights(
            IOxWSSecurityEnvironment wsEnvironment,
            IWSIdentity identity) {
            return new OxAccessRights(wsEnvironment, identity);
        }
    }

    /// <summary>
    /// Maps three overloads to the OxWSDefinition constructors: from service infos alone, with
    /// method ids, or from a header with full method definitions. The single-argument form is the
    /// one init uses for public services.
    /// </summary>
    [Serializable]
    internal sealed
        class OxWSDefinitionFactory
            : AbstractEntityFactory<IOxWSDefinition>, IOxWSDefinitionFactory {

        public IOxWSDefinition NewWSDefinition(IOxWSInfos wsInfos) {
            return new OxWSDefinition(wsInfos);
        }

        public IOxWSDefinition NewWSDefinition(
            IOxWSInfos wsInfos,
            IOxIdMethodInfo[] wsIdMethos) {

            return new OxWSDefinition(wsInfos, wsIdMethos);
        }

        public IOxWSDefinition NewWSDefinition(
            _IOxWSDefintion header,
            IOxWSMethodDefinition[] wsMethos) {

            return new OxWSDefinition(header, wsMethos);
        }
    }

    /// <summary>
    /// The only factory here with a single overload. It builds a method definition from an id
    /// record.
    /// </summary>
    [Serializable]
    internal sealed
        class OxWSMethodDefinitionFactory
            : AbstractEntityFactory<IOxWSMethodDefinition>, IOxWSMethodDefinitionFactory {

        public IOxWSMethodDefinition NewWSMethodDefinition(
                IOxIdMethodInfo idMethodInfo) {

            return new OxWSMethodDefinition(idMethodInfo);
        }
    }

    /// <summary>
    /// Process-wide singletons for the entity factories and the default security environment.
    /// OxAccessRights(identity) reads WSEnvironment from here, and the constructors call
    /// WSDefinitionFactory and WSMethodDefinitionFactory.
    /// </summary>
    public static class EntitySecurityFactories {

        private static readonly IAccountSettingFactory _AccountSettingFactory
            = new AccountSettingFactory();

        private static readonly IAccountPropertiesFactory _AccountPropertiesFactory
            = new AccountPropertiesFactory();

        private static readonly IOxAccessRightsFactory _AccessRightsFactory
            = new OxAccessRightsFactory();

        private static readonly IOxWSDefinitionFactory _WSDefinitionFactory
            = new OxWSDefinitionFactory();

        private static readonly IOxWSMethodDefinitionFactory _WSMethodDefinitionFactory
            = new OxWSMethodDefinitionFactory();

        /// <summary>
        /// Field initialisers run in textual order, so WSDefinitionFactory above is already set
        /// when the environment is created here. Moving this field higher could leave init reading
        /// a null factory.
        /// </summary>
        private static readonly IOxWSSecurityEnvironment _WSEnvironment
            = new _DefaultWSSecurityEnvironment();

        public static IOxWSSecurityEnvironment WSEnvironment {
            get { return _WSEnvironment; }
        }

        public static IOxWSMethodDefinitionFactory WSMethodDefinitionFactory {
            get { return _WSMethodDefinitionFactory; }
        }

        public static IOxWSDefinitionFactory WSDefinitionFactory {
            get { return _WSDefinitionFactory; }
        }

        public static IOxAccessRightsFactory AccessRightsFactory {
            get { return _AccessRightsFactory; }
        }

        public static IAccountPropertiesFactory AccountPropertiesFactory {
            get { return _AccountPropertiesFactory; }
        }

        public static IAccountSettingFactory AccountSettingFactory {
            get { return _AccountSettingFactory; }
        }
    }

    /// <summary>
    /// Builds a setting by copying another, from an ISO code, or from an identity.
    /// </summary>
    [Serializable]
    internal sealed
        class AccountSettingFactory
            : AbstractEntityFactory<IAccountSetting>, IAccountSettingFactory {

        public IAccountSetting NewAccountSetting(IAccountSetting accountSetting) {
            return new OxAccountSetting(accountSetting);
        }

        public IAccountSetting NewAccountSetting(int isoCode) {
            return new OxAccountSetting(isoCode);
        }

        public IAccountSetting NewAccountSetting(IWSIdentity identity) {
            return new OxAccountSetting(identity);
        }
    }

    /// <summary>
    /// Besides its public creators, this class overrides the base context factory's two hooks. As a
    /// result, data contexts created through the base class are OxAccountIdentityProperties, with
    /// or without an environment argument.
    /// </summary>
    [Serializable]
    internal sealed
        class AccountPropertiesFactory
            : AbstractEntityContextFactory<IAccountIdentityProperties>, IAccountPropertiesFactory {

        public IAccountIdentityProperties NewAccountProperties(IWSIdentity identity) {
            return new OxAccountIdentityProperties(identity);
        }

        protected override IWSDataContext InnerNewWSDataContext(IWSIdentity identity) {
            // Routes the base class's identity-only creation to NewAccountProperties, so both
            // paths build the same type.
            return (IWSDataContext)NewAccountProperties(identity);
        }

        public IAccountIdentityProperties NewAccountProperties(
            IOxWSSecurityEnvironment wsEnvironment,
            IWSIdentity identity) {

            return new OxAccountIdentityProperties(wsEnvironment, identity);
        }

        /// <summary>
        /// args[0] must be an IOxWSSecurityEnvironment; a shorter array or another type throws.
        /// </summary>
        protected override IWSDataContext InnerNewWSDataContextArgs(IWSIdentity identity, object[] args) {
            // A null args array also throws, because it is indexed before any check.
            return (IWSDataContext)NewAccountProperties(
                (IOxWSSecurityEnvironment)args[0],
                identity);
        }
    }
}
