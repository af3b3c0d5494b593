/*
 * Supplies the group id, name and version shared by service and method definitions, serialized as
 * WSHeaderDefintion. Each constructor funnels into the three-value one, reading those values from
 * a header, from service infos or from a method's infos, with versions stored as strings.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity {
    [Serializable]
    [XmlRoot("WSHeaderDefintion")]
    public abstract class OxWSHeaderDefintion : OxObject, _IOxWSDefintion {

        internal OxWSHeaderDefintion() { }

        internal OxWSHeaderDefintion(
                int oxGroupId, string name, string version)
            : base() {

            _OxGroupeId = oxGroupId;
            this.name = name;
            this.version = version;
        }

        internal OxWSHeaderDefintion(_IOxWSDefintion hearder
            ) : this(
                hearder.OxGroupeId,
                hearder.Name,
                hearder.Version) { }

        /// <summary>
        /// The version object is turned into text with ToString before being stored.
        /// </summary>
        internal OxWSHeaderDefintion(IOxWSInfos wsInfo) : this(
            wsInfo.OxGroupeId,
            wsInfo.Name,
            wsInfo.Version.ToString()) { }

        /// <summary>
        /// For a method, the name and version come from its method infos while the group id comes
        /// from the id method info itself.
        /// </summary>
        internal OxWSHeaderDefintion(
            IOxIdMethodInfo idMethodInfo
            ) : this(
                        idMethodInfo.OxGroupId,
                        idMethodInfo.WSMethodInfos.Name,
                        idMethodInfo.WSMethodInfos.Version.ToString()) { }

        private int _OxGroupeId;

        public int OxGroupeId {
            get { return _OxGroupeId; }
            set { _OxGroupeId = value; }
        }

        private string name;

        public string Name {
            get { return name; }
            set { name = value; }
        }

        private string version;

        public string Version {
            get { return version; }
            set { version = value; }
        }
    }
}
