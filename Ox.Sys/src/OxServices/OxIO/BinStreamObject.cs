using System.Text;
using System.IO;
using IxdeNia.Sys.Utils;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Class de manipulation de flux binaire
    /// </summary>
    [XmlRoot("BinStreamObject")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [XmlSchemaProvider("BinStreamObjectSchema")]
    public sealed class BinStreamObject : StreamObject, IBinStreamObject
    {
        #region private fields
        /// <summary>
        /// Each BinStreamObject gets its own ReaderBinStreamObject, created along with the
        /// instance. RWStreamObject always returns this one.
        /// </summary>
        private IRWStreamObject _IRWStreamObject = new ReaderBinStreamObject();
        #endregion

        #region public static functions
        /// <summary>
        /// Lit le schéma du <see cref="BinStreamObject"/>
        /// </summary>
        /// <param name="xs">Le <see cref="XmlSchemaSet"/></param>
        /// <returns></returns>
        public static XmlQualifiedName BinStreamObjectSchema(XmlSchemaSet xs)
        {
            // XmlSchemaProvider finds this method by its name, so renaming it breaks schema
            // lookup. The type name passed here matches the XmlRoot name.
            return StreamObject.StreamObjectSchema("BinStreamObject", Ox.Sys.OxServices.Ressources.SR.BinStreamObject, xs);
        }
        #endregion

        #region public override functions

        /// <summary>
        /// Surchargé
        /// Permet pas la serialisation du media type
        /// transitant pour <see cref="BinStreamObject"/> existe toujours
        /// </summary>
        protected internal override bool XmlIgnoreMediatypeName
        {
            get
            {
                // Always true: the media type is fixed to "bin" and is never written to XML.
                return true;
            }
        }

        #endregion
        #region public override properties
        /// <summary>
        /// Recupère le media type
        /// </summary>
        public override string MediaType
        {
            // A constant value. Every constructor also passes "bin" to the base, so the literals
            // must change together.
            get { return "bin"; }
        }
        /// <summary>
        /// 
        /// Recupère l'objet qui implémente <see cref="IRWStreamObject"/>
        /// </summary>
        public override IRWStreamObject RWStreamObject
        {
            get { return _IRWStreamObject; }
        }


        /// <summary>
        /// 
        /// Fonction non implanté
        /// </summary>
        public override ICompressDecompressStreamObject CompressDecompressStreamObject
        {
            // Always null, even when a constructor was given isCompressed and a compression
            // method. Code that reads this property must expect null.
            get { return null; }
        }

        #endregion
        #region protected
        /// <summary>
        /// Instance le <see cref="StreamObject"/>
        /// </summary>
        /// <returns></returns>
        protected override StreamObject NewStreamObject()
        {
            // Returns a fresh, empty instance of this concrete type rather than of the base type.
            return new BinStreamObject();
        }

        #endregion


        /// <summary>
        /// méthode de compression
        /// </summary>
        /// <param name="compressMethode">la méthode de compression compressMethode={None}</param>
        /// <returns>méthode de compression = null</returns>
        public static ICompressDecompressStreamObject GetCompressMethode(string compressMethode)
        {
            // The argument is ignored and null is always returned, whatever method name is given.
            return null;
        }


        #region overrides

        /// <summary>
        /// Returns an instance of <see cref="ISymmetricTransformation"/>
        /// </summary>
        public override ISymmetricTransformation SymmetricTransformation
        {
            // Uses the shared Base64 transformation from StreamObjectHelpers, the same one
            // FileObject returns.
            get { return StreamObjectHelpers.TransformationBase64; }
        }


        /// <summary>
        /// Crée un nouveau <see cref="IManagerStream"/> 
        /// </summary>
        /// <param name="bytesFlux">Le tableau binnaire</param>
        protected sealed override IManagerStream NewStream(byte[] bytesFlux)
        {
            // The buffer is built by the shared factory in StreamObjectHelpers, as in FileObject.
            return StreamObjectHelpers.FactoryTemporaryStreamObject.NewManagerStream(bytesFlux);
        }

        /// <summary>
        /// Crée un nouveau <see cref="IManagerStream"/> 
        /// </summary>
        /// <param name="flux">Le flux binnaire</param>
        /// <param name="leaveToOpen">laisse le flux ouvert</param>
        /// <returns></returns>
        protected override IManagerStream NewStream(Stream flux, bool leaveToOpen)
        {
            // leaveToOpen is passed on unchanged, so whether flux gets closed is up to the
            // ManagerStream the factory builds.
            return StreamObjectHelpers.FactoryTemporaryStreamObject.NewManagerStream(flux, leaveToOpen);
        }

        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public BinStreamObject() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinStreamObject"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="leaveToOpen">if set to <c>true</c> [leave to open].</param>
        public BinStreamObject(Stream stream, bool leaveToOpen) : base(stream, "bin", leaveToOpen) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinStreamObject"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="isCompressed">if set to <c>true</c> [is compressed].</param>
        /// <param name="compressMethode">The compress methode.</param>
        /// <param name="leaveToOpen">if set to <c>true</c> [leave to open].</param>
        public BinStreamObject(Stream stream, bool isCompressed, string compressMethode, bool leaveToOpen)
            : base(stream,"bin", isCompressed, compressMethode, leaveToOpen)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinStreamObject"/> class.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="encoding">The encoding.</param>
        /// <param name="isCompressed">if set to <c>true</c> [is compressed].</param>
        /// <param name="compressMethode">The compress methode.</param>
        /// <param name="leaveToOpen">if set to <c>true</c> [leave to open].</param>
        public BinStreamObject(Stream stream, System.Text.Encoding encoding, bool isCompressed, string compressMethode, bool leaveToOpen)
            : base(stream,"bin", encoding, isCompressed, compressMethode, leaveToOpen)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinStreamObject"/> class.
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        public BinStreamObject(byte[] bytes) : base(bytes,"bin") { }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinStreamObject"/> class.
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        /// <param name="isCompressed">if set to <c>true</c> [is compressed].</param>
        /// <param name="compressMethode">The compress methode.</param>
        public BinStreamObject(byte[] bytes, bool isCompressed, string compressMethode)
            : base(bytes,"bin", isCompressed, compressMethode){ }

        /// <summary>
        /// Initializes a new instance of the <see cref="BinStreamObject"/> class.
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        /// <param name="encoding">The encoding.</param>
        /// <param name="isCompressed">if set to <c>true</c> [is compressed].</param>
        /// <param name="compressMethode">The compress methode.</param>
        public BinStreamObject(byte[] bytes, System.Text.Encoding encoding, bool isCompressed, string compressMethode)
            : base(bytes,"bin", encoding, isCompressed, compressMethode)
        { }
        #endregion
    }



}
