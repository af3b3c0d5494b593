/*
 * Describes one web service method for serialization as WSMethodDefinition, adding the method's
 * two identifiers to the header the base builds from the same id method info.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity {
    [Serializable]
    [XmlRoot("WSMethodDefinition")]
    public sealed class OxWSMethodDefinition
            : OxWSHeaderDefintion, IOxWSMethodDefinition {

        internal OxWSMethodDefinition() : base() { }

        internal OxWSMethodDefinition(
                IOxIdMethodInfo idMethodInfo
            ) : base(idMethodInfo) {

            // Both identifiers are read once at construction and kept in this object's own fields.
            oxIdentifier = idMethodInfo.OxIdentifier;
            identifier = idMethodInfo.Identifier;
        }

        private string oxIdentifier;

        public string OxIdentifier {
            get { return oxIdentifier; }
            set { oxIdentifier = value; }
        }

        private int identifier;

        public int Identifier {
            get { return identifier; }
            set { identifier = value; }
        }
    }
}
