/*
 * Builds the set of web service definitions an identity may call, and serializes it to XML as
 * WSAccessRights. An admin identity gets the environment's default services, shared with that
 * default. Any other identity gets definitions built fresh from the service dictionary, keeping
 * only public, authorized services and methods. A private flag records whether the held
 * definitions are owned here, and both the WServices setter and disposal use it to decide whether
 * clearing also disposes them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxServices.Entity {
    [Serializable]
    [XmlRoot("WSAccessRights")]
    public sealed class OxAccessRights : OxObject, IOxAccessRights {
        /// <summary>
        /// Copies another rights object's definitions without taking ownership, so disposing this
        /// copy leaves them alive for the source.
        /// </summary>
        internal OxAccessRights(
            IOxAccessRights accessRights) : this() {

            dispose = false;

            _wServices.AddRangeIT(accessRights.WServices);
        }

        internal OxAccessRights()
            : base() {
            _wServices = new ITCInterfaceList<OxWSDefinition, IOxWSDefinition>();
        }

        internal OxAccessRights(IWSIdentity identity) : this(
                Entity.EntitySecurityFactories.WSEnvironment, identity) { }

        internal OxAccessRights(
            IOxWSSecurityEnvironment wsEnvironment,
            IWSIdentity identity)
            : this() {

            allAccess = identity.IsAdmin;

            if (allAccess) {
                dispose = false;
                _wServices.AddRangeIT(wsEnvironment.Default.WServices);
            }
            else {
                // Definitions made below are new objects belonging to this instance, so clearing
                // them later also disposes them.
                dispose = true;

                // A service is kept only if it is public, authorized, and has at least one public,
                // authorized method; for example, a service with three methods of which one passes
                // gets a definition holding just that one method.
                foreach (IOxWSInfos wsInfos in wsEnvironment.WSDictionnay.WSInfos) {

                    if (wsInfos.Public && wsEnvironment.ServiceAccessController.Authorized(wsInfos, identity)) {

                        IOxIdMethodInfo[] idMethos = wsInfos.IdMethods;
                        List<IOxIdMethodInfo> ids
                            = new List<IOxIdMethodInfo>(idMethos.Length);

                        foreach (IOxIdMethodInfo idMethodInfo in idMethos) {

                            if (idMethodInfo.WSMethodInfos.Public
                                && wsEnvironment.ServiceAccessController.Authorized(
                                    idMethodInfo.WSMethodInfos, identity)) {

                                ids.Add(idMethodInfo);
                            }
                        }

                        if (ids.Count > 0) {
                            _wServices.Add(
                                EntitySecurityFactories.WSDefinitionFactory.NewWSDefinition(wsInfos, ids.ToArray()));
                        }
                    }
                }
            }
        }

        private bool allAccess = false;

        public bool AllAccess {
            get { return allAccess; }
            set { allAccess = value; }
        }

        private ITCInterfaceList
            <OxWSDefinition, IOxWSDefinition>
                    _wServices;

        [NonSerialized]
        private bool dispose = false;

        [XmlArray("WServices")]
        [XmlArrayItem("WService", Type = typeof(OxWSDefinition))]
        public OxWSDefinition[] WServices {
            get { return _wServices.ToArray(); }
            set {
                // Clears with the current ownership flag first, then treats the incoming
                // definitions as owned from now on.
                _wServices.Clear(dispose);
                dispose = true;
                _wServices.AddRange(value);
            }
        }

        IOxWSDefinition[] IOxAccessRights.WServices {
            get { return _wServices.ToArrayIT(); }
        }

        protected override void ExpliciteDispose() {

            try {
                _wServices.Clear(dispose);
                _wServices.Dispose();
                _wServices = null;
            }
            finally {
                base.ExpliciteDispose();
            }
        }
    }
}
