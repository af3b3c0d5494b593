/*
 * Looks up a guide URL by element name in an XML document downloaded from a fixed address. Each
 * CheckGuide call downloads and parses the document again and rebuilds the shared static
 * dictionary. It then returns the PathUrl stored under the requested name. Any failure, whether in
 * download, parsing, building or lookup, makes CheckGuide return null rather than throw.
 */
using System;
using System.Collections.Generic;

namespace Ox.WinApplicationServices.Helpers
{
    public static class CheckGuides
    {
        /// <summary>
        /// Keyed by the element name of each child of the document root. The field is replaced with
        /// a new dictionary on every initialisation.
        /// </summary>
        private static Dictionary<string, VersionPathConnectors> _xmlDictionary;

        /// <summary>
        /// Holds one element's child values: its first child gives PathUrl, and its second child,
        /// when present, fills both Version and Text.
        /// </summary>
        private struct VersionPathConnectors 
        {
            public string PathUrl;
            public string Version;
            public string Text;
        }



        #region Méthodes

        private static bool initializeDictionary()
        {
            try
            {
                _xmlDictionary = new Dictionary<string, VersionPathConnectors>();
                
                string url = "https://dataplug.vendor.example/release/DataPlugVersion.xml";

                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                // With DtdProcessing.Prohibit, a document containing a DTD throws while loading,
                // so initialisation reports failure.
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit };
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(url, settings))
                {
                    document.Load(reader);
                }

                //On parcous les noeuds <link> du documents
                foreach (System.Xml.XmlNode node in document.DocumentElement.ChildNodes)
                {

                    // On true the link and get all details
                    System.Xml.XmlNodeList lien = node.ChildNodes;
                    // XmlNodeList's indexer returns null past the end, which the checks on lien[1]
                    // handle. An element with no children makes lien[0] null and throws, which
                    // fails the whole load.
                    VersionPathConnectors connectors = new VersionPathConnectors()
                                                           {
                                                               PathUrl = lien[0].InnerText,
                                                               Version = lien[1] != null ? lien[1].InnerText : string.Empty,
                                                               Text = lien[1] != null ? lien[1].InnerText : string.Empty,
                                                           };
                    // Dictionary.Add throws on a repeated element name, so two siblings with the
                    // same name make initialisation return false.
                    _xmlDictionary.Add(node.Name, connectors);
                }
                return true;
            }
            catch 
            {
                // Any exception becomes false. The dictionary may then hold only the entries added
                // before the failure.
                return false;
            }
        }

        public static string CheckGuide(String guide)
        {

            // The document is fetched again on every call; a failed fetch yields null.
            if (!initializeDictionary())
            {
                return null;
            }
            try
            {
                // A name missing from the document throws KeyNotFoundException, which the catch
                // turns into null.
                return _xmlDictionary[guide].PathUrl;
            }
            catch 
            {
                return null;
            }
        }
 

        #endregion Méthodes
    }
}
