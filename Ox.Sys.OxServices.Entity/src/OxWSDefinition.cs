/*
 * Describes one web service for serialization as WSDefinition: the header fields inherited from
 * the base plus a list of method definitions. The list is either built from a service's methods,
 * keeping the public ones and creating a method definition for each, or wrapped around existing
 * method definitions with a copied header. The methods are cleared with true both when the
 * WMethods setter replaces them and when this definition is disposed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Entity {
    [Serializable]
    [XmlRoot("WSDefinition")]
    public sealed class OxWSDefinition
        : OxWSHeaderDefintion, IOxWSDefinition {

        internal OxWSDefinition() : base() {
            _wsMethos = new ITCInterfaceList<OxWSMethodDefinition, IOxWSMethodDefinition>();
        }

        /// <summary>
        /// Uses every id method of the service, so the only filter applied is the public check in
        /// the constructor below.
        /// </summary>
        internal OxWSDefinition(
            IOxWSInfos wsInfos) : this(wsInfos, wsInfos.IdMethods) { }

        /// <summary>
        /// Only public methods are kept, even from a list that was already filtered. A null or
        /// empty array gets an empty list.
        /// </summary>
        internal OxWSDefinition(
            IOxWSInfos wsInfos,
            IOxIdMethodInfo[] wsIdMethos) : base(wsInfos) {
            // Sizes the list to the array when it has elements; otherwise the default-sized list
            // is used and the loop below sees an empty array instead of null.
            if (CollectionUtils.IsElementArray(wsIdMethos)) {
                _wsMethos = new ITCInterfaceList<OxWSMethodDefinition, IOxWSMethodDefinition>(wsIdMethos.Length);
            }
            else {
                _wsMethos = new ITCInterfaceList<OxWSMethodDefinition, IOxWSMethodDefinition>();
            }

            foreach(IOxIdMethodInfo idMethodInfo in wsIdMethos ?? new IOxIdMethodInfo[0]) {
                if (idMethodInfo.WSMethodInfos.Public) {
                    _wsMethos.Add(
                        EntitySecurityFactories.WSMethodDefinitionFactory.NewWSMethodDefinition(
                            idMethodInfo));
                }
            }
        }

        internal OxWSDefinition(
            _IOxWSDefintion header,
            IOxWSMethodDefinition[] wsMethos) : base(header) {

            _wsMethos = new ITCInterfaceList<OxWSMethodDefinition, IOxWSMethodDefinition>(wsMethos);
        }

        private
            ITCInterfaceList <OxWSMethodDefinition, IOxWSMethodDefinition> _wsMethos;

        [XmlArray("WMethods")]
        [XmlArrayItem("WMethod", Type = typeof(OxWSMethodDefinition))]
        public OxWSMethodDefinition[] WMethods {
            get { return _wsMethos.ToArray(); }
            set {
                // Existing methods are cleared with true before the new ones are added, so the
                // setter replaces rather than appends.
                _wsMethos.Clear(true);
                _wsMethos.AddRange(value);
            }
        }

        IOxWSMethodDefinition[] IOxWSDefinition.WMethods {
            get { return _wsMethos.ToArrayIT(); }
        }

        protected sealed override void ExpliciteDispose() {

            try {
                _wsMethos.Clear(true);
                _wsMethos.Dispose();
                _wsMethos = null;
            }
            finally {
                base.ExpliciteDispose();
            }
        }
    }
}
