using System;
using System.Xml.Serialization;

namespace Ox.Sys.OxServices
{
    /// <summary>
    /// 
    /// Classe qui s'occupe de serialiser le resultat retourner
    /// 
    /// </summary>
    public interface IDataResultReaderWriterXML
    {
        #region Properties

        /// <summary>
        /// Déclaration de l'élement racine dans le flux XML.
        /// Permet l'utilisation du designer dans le flux de type XML afin d'automatiser le contrat du service.
        /// </summary>
        XmlRootAttribute XmlRootElementName { get; }

        /// <summary>
        /// Méthode de sérialisation/deserialization de type XML.
        /// </summary>
        XmlSerializer DataSerializer { get; }

        /// <summary>
        /// Si la méthode write/read doit est outrepasstée
        /// </summary>
        Boolean IsOverride { get; }

        /// <summary>
        /// Obtient le nom de l'element à serialiser
        /// </summary>
        String NameElement { get; }

        /// <summary>
        /// Tells whether the element wrapper is written around the data.
        /// </summary>
        Boolean WriteElement { get; }

        #endregion

        #region Methods

        /// <summary>
        /// When IsOverride is true this method takes over from DataSerializer for writing.
        /// </summary>
        void WriteXml(System.Xml.XmlWriter writer, Object data);

        /// <summary>
        /// Returns object, so the caller casts to the expected type.
        /// </summary>
        Object Deserialize(System.Xml.XmlReader reader);

        #endregion
    }
}
