using System.Collections.Generic;
using System.IO;
using Ox.Sys.ModelException;
using IxdeNia.Sys.OxIO;
using Ox.Sys.Helper;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Ressources;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// représentation Xml d'un <see cref="StreamObject"/>
    /// </summary>
    [XmlRootAttribute("FileObject")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    [XmlSchemaProvider("FileObjectSchema")]
    public sealed class FileObject : StreamObject,IFileObject
    {
        #region private static fields
        /// <summary>
        /// Shared by all instances and filled once, when the type is initialised.
        /// </summary>
        private static Dictionary<string, IRWStreamObject> _ReadersWritersStream = Init_ReadersWritersStream();
        #endregion

        #region private fields
        private ICompressDecompressStreamObject _CompressDecompressStreamObject;
        private IRWStreamObject _IRWStreamObject;
        #endregion

        #region public static functions
        /// <summary>
        /// Lit le schéma du <see cref="FileObject"/>
        /// </summary>
        /// <param name="xs">Le <see cref="XmlSchemaSet"/></param>
        /// <returns></returns>
        public static XmlQualifiedName FileObjectSchema(XmlSchemaSet xs)
        {
            return StreamObject.StreamObjectSchema("FileObject", Ox.Sys.OxServices.Ressources.SR.FileObject, xs);
        }


        private static Dictionary<string, IRWStreamObject> Init_ReadersWritersStream()
        {
            // initialise le dictionnary avec le reader image
            Dictionary<string, IRWStreamObject> returned = new Dictionary<string, IRWStreamObject>();
            // A single ImageStreamObject serves every image media type, and every FileObject
            // shares that one instance.
            ImageStreamObject image = new ImageStreamObject();
            // Dictionary.Add throws on a duplicate key. SuportedMediaType must therefore never
            // list the same media type twice, or type initialisation fails.
            foreach (string emt in image.SuportedMediaType)
                returned.Add(emt, image);
            return returned;

        } 
        #endregion


        #region public override properties
        /// <summary>
        /// Recupère l'objet qui implémente <see cref="IRWStreamObject"/>
        /// </summary>
        public override IRWStreamObject RWStreamObject
        {
            get { return _IRWStreamObject; }
        }

        /// <summary>
        /// Recupère l'objet qui implémente <see cref="ICompressDecompressStreamObject"/>
        /// </summary>
        public override ICompressDecompressStreamObject CompressDecompressStreamObject
        {
            get { return _CompressDecompressStreamObject; }
        } 
        #endregion

        #region protected override functions
        /// <summary>
        /// nouvelle instance de <see cref="StreamObject"/>
        /// </summary>
        /// <returns></returns>
        protected override StreamObject NewStreamObject()
        {
            // Returns a fresh, empty FileObject rather than an instance of the base type.
            return new FileObject();
        }

        /// <summary>
        /// Initialise le lecteur dynamique en focntion du media type
        /// </summary>
        protected override void EndInitInstance()
        {
            // An invalid or empty object keeps a null reader and its current validation result.
            if (IsValid && (!IsEmpty))
            {
                // The lookup is exact and case-sensitive on MediaType as stored. Nothing is
                // trimmed or lower-cased here, unlike in ImageStreamObject.IsSupported.
                if (_ReadersWritersStream.ContainsKey(MediaType))
                {
                    // assignement du lecteur
                    _IRWStreamObject = _ReadersWritersStream[MediaType];
                    return;
                }

                // An unknown media type does not throw. It is recorded as a result with codes 500
                // and 1002, and the reader stays null.
                resultValidation = new ResultService(500, 1002, STRUtils.Format(SR.ImageStreamObject_MediaTypeNotSupported, MediaType));
            }

        }



        #endregion


        /// <summary>
        /// méthode de compression
        /// </summary>
        /// <param name="compressMethode">la méthode de compression compressMethode={None}</param>
        /// <returns>méthode de compression = null</returns>
        public static ICompressDecompressStreamObject GetCompressMethode(string compressMethode)
        {
            // The argument is ignored and null is always returned.
            return null;
        }



        #region overrides

        /// <summary>
        /// Propriété doit retournée une instance de <see cref="ISymmetricTransformation"/>
        /// </summary>
        public override ISymmetricTransformation SymmetricTransformation
        {
            // Uses the shared Base64 transformation, the same as BinStreamObject.
            get { return StreamObjectHelpers.TransformationBase64; }
        }

        /// <summary>
        /// Crée un nouveau <see cref="IManagerStream"/>
        /// </summary>
        /// <param name="bytesFlux"></param>
        protected sealed override IManagerStream NewStream(byte[] bytesFlux)
        {
            return StreamObjectHelpers.FactoryTemporaryStreamObject.NewManagerStream(bytesFlux);
        }

        /// <summary>
        /// Crée un nouveau <see cref="IManagerStream"/>
        /// </summary>
        /// <param name="flux">le flux</param>
        /// <param name="leaveToOpen">true si le flux doit rester ouvert</param>
        protected override IManagerStream NewStream(Stream flux, bool leaveToOpen)
        {
            // leaveToOpen is passed on unchanged to the factory's ManagerStream.
            return StreamObjectHelpers.FactoryTemporaryStreamObject.NewManagerStream(flux, leaveToOpen);
        }


        #endregion

        #region constructor
        /// <summary>
        /// Initialisation d'une nouvelle instance de <see cref="StreamObject"/>
        /// </summary>
        public FileObject() : base() { }

        /// <summary>
        /// Initialisation d'une nouvelle instance de <see cref="StreamObject"/>
        /// </summary>
        /// <param name="url">text url</param>
        public FileObject(string url):base(url){}

        /// <summary>
        /// Initialisation d'une nouvelle instance de <see cref="StreamObject"/>
        /// </summary>
        /// <param name="stream">le flux</param>
        /// <param name="mediaType">le type de media</param>
        /// <param name="leaveToOpen">true si le flux doit rester ouvert</param>
        public FileObject(Stream stream, string mediaType, bool leaveToOpen) : base(stream, mediaType, leaveToOpen) { }


        /// <summary>
        /// Initialisation d'une nouvelle instance de <see cref="StreamObject"/>
        /// </summary>
        /// <param name="bytes">Le tableau de byte</param>
        /// <param name="mediaType">le type de media</param>
        public FileObject(byte[] bytes, string mediaType) : base(bytes, mediaType) { }

        #endregion

    }
}
