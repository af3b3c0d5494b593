using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using IxdeNia.Sys.OxIO;
using System.Resources;
using Ox.Sys.OxServices.Ressources;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Classe représentant les instructions de création d'un <see cref="StreamObject"/>
    /// serialisable
    /// </summary>
    [Serializable]
    [XmlRoot("DescriptionStream")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public sealed class DescriptionStream : IDescriptionStreamObject
    {
        #region public properties
        /// <summary>
        /// <c>true</c> si le flux est compresser
        /// </summary>
        public bool IsCompressed
        {
            get;
            set;
        }

        /// <summary>
        /// Méthode de compression
        /// </summary>
        public string CompressMethod
        {
            get;
            set;
        }

        /// <summary>
        /// Web encoding name
        /// </summary>
        public string WebNameEncoding
        {
            get;
            set;
        }


        /// <summary>
        /// Media type du flux
        /// </summary>
        public string MediaType
        {
            get;
            set;
        }


        /// <summary>
        /// Le tableau binary du flux file
        /// </summary>
        [Browsable(false)]
        public byte[] Flux
        {
            get;
            set;
        }
        #endregion

        #region constructors
        /// <summary>
        /// Initialise une nouvelle instance vide de <see cref="DescriptionStream"/>
        /// (requis par la sérialisation XML)
        /// </summary>
        public DescriptionStream()
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="DescriptionStream"/>
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="leaveToOpen"></param>
        public DescriptionStream(Stream stream, bool leaveToOpen)
        {
            // Reads the whole stream into Flux at construction. OxIOHelper.ReadStreamToBytes
            // receives leaveToOpen and decides whether the stream is closed. The other properties
            // keep their defaults (false and null) until the caller sets them.
            Flux = OxIOHelper.ReadStreamToBytes(stream, leaveToOpen);
        }
        #endregion
    }
}
