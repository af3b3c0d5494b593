using System.IO;
using System;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Text.RegularExpressions;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Classe d'utilité générale pour les sérialisations d'objets en Stream, byte[] ou file
	/// </summary>
	public static class SerializationUtils
	{	const string STR_Stream = "stream";
		const string STR_FileStream = "fileStream";
		const string STR_Type = "type";
		const string STR_Instance = "instance";

		/// <summary>Support des éléments null en xml</summary>
		public const string CST_SupNilElement = @"[ \t]*<[^<].*([ \t]*\:[ \t]*nil[ \t]*\=[ \t]*""[ \t]*true[ \t]*"").*/>[\r\n]*";

		/// <summary>Support des éléments vides en xml</summary>
		public const string CST_SupEmtyBalise = "<[^<].*>[ \t\n\r]</.*>";

		// CM-924 caches les regex de supression des éléments null en xml
		static Regex _SupNilElement = new Regex(CST_SupNilElement, RegexOptions.Compiled | RegexOptions.Multiline);
		static Regex _SupEmtyBalise = new Regex(CST_SupEmtyBalise, RegexOptions.Compiled | RegexOptions.Multiline);

		/// <summary>
		/// Cache des serializer
		/// </summary>
		static Hashtable _XmlSerializersCache = Hashtable.Synchronized(new Hashtable());

		/// <summary>
		/// Namespace vide
		/// </summary>
		public readonly static XmlSerializerNamespaces EmptyNameSpace = InitEmptyNameSpace();

		/// <summary>
		/// Création de XmlSerializer
		/// </summary>
		/// <param name="types">Collection de types</param>
		/// <returns>une liste de XmlSerializer </returns>
		static XmlSerializer[] FromTypes(params Type[] types)
		{
			List<XmlSerializer> lOutData = new List<XmlSerializer>(types.Length);
			foreach (Type l_Type in types)
			{
				if (!_XmlSerializersCache.Contains(l_Type))
				{
					_XmlSerializersCache[l_Type] = new XmlSerializer(l_Type);
				}
				lOutData.Add((XmlSerializer)_XmlSerializersCache[l_Type]);
			}
			return lOutData.ToArray();
		}

		#region CodeRegion : Serialization / Deserialization XML

		
		
		#region CodeRegion : Chargement objet à partir d'un fichier XML (XmlSerializer class)

		#region XML
		/// <summary>
		/// init empty name space
		/// </summary>
		static XmlSerializerNamespaces InitEmptyNameSpace()
		{
			XmlSerializerNamespaces eSpace = new XmlSerializerNamespaces();
			eSpace.Add(string.Empty, string.Empty);
			return eSpace;
		}
		#endregion
		#endregion

		#region CodeRegion : Serialization / Deserialization : SOAP / Binaires
		/// <summary>
		/// Enregistre <paramref name="O"/>
		/// </summary>
		/// <param name="fileName">Chemin du fichier</param>
		/// <param name="O">objet que l'on souhaite enregistrer</param>
		public static void SaveObjectSOAP(string fileName, object O)
		{   using (FileStream FS = new FileStream(fileName, FileMode.Create))
            {   SoapFormatter formatter = new SoapFormatter();

                formatter.Serialize(FS, O);
            };
        }
        /// <summary>
		/// Sauvegarde l'objet <paramref name="O"/>
		/// </summary>
		/// <param name="fileName">Chemin du fichier</param>
		/// <param name="O">objet que l'on souhaite enregistrer</param>
        public static void SaveObjectXML(string fileName, object O)
        {   XmlSerializer          ser = new XmlSerializer(O.GetType());
            using(StreamWriter sw = new StreamWriter(fileName))
            { ser.Serialize(sw, O);
            };
        }
        
        /// <summary>
        /// Enregistre l'objet <paramref name="instance"/> dans le stream <paramref name="stream"/>
        /// </summary>
        /// <param name="stream">Stream dans lequel l'objet est sérialisé</param>
        /// <param name="context">Un ITCContextFormatter initialisé correctement</param>
        /// <param name="instance">Objet à enregistrer</param>
        /// <param name="leaveToOpen">Laisse le stream ouvert</param>
		public static void SaveObjectToStream(this Stream stream, IITCContextFormatter context, object instance, bool leaveToOpen)
		{
			if (context == null)
				throw new ITCArgNullException("context");

			if (stream == null)
				throw new ITCArgNullException(STR_Stream);

			if (instance == null)
				throw new ITCArgNullException(STR_Instance);

			if (!stream.CanWrite)
				throw new ITCArgumentException("Not stream.CanWrite");

			BinaryFormatter l_Formatter = new BinaryFormatter();
			try
			{
				context.SetContextFormatter(l_Formatter);
				l_Formatter.Serialize(stream, instance);
			}
			finally
			{
				if (!leaveToOpen)
				{
					stream.Close();
					stream.Dispose();
				}
			}
		}

        /// <summary>
		/// Enregistre l'objet <paramref name="instance"/> dans le stream <paramref name="stream"/>
		/// </summary>
		/// <param name="stream">Stream dans lequel l'objet est sérialisé</param>
		/// <param name="instance">Objet à enregistrer</param>
		/// <param name="leaveToOpen">Laisse le stream ouvert</param>
		public static void SaveObjectToStream(this Stream stream, object instance, bool leaveToOpen)
		{
			if (stream == null)
				throw new ITCArgNullException(STR_Stream);

			if (instance == null)
				throw new ITCArgNullException(STR_Instance);

			if (!stream.CanWrite)
				throw new ITCArgumentException("Not stream.CanWrite");

			BinaryFormatter l_Formatter = new BinaryFormatter();
			try
			{
				l_Formatter.Serialize(stream, instance);
			}
			finally
			{
				if (!leaveToOpen)
				{
					stream.Close();
					stream.Dispose();
				}
			}
		}

		/// <summary>
		/// Enregistre <paramref name="O"/>
		/// </summary>
		/// <param name="O">objet que l'on souhaite enregistrer</param>
		public static byte[] SaveObjectBinnary(object O)
		{   using (MemoryStream MS = new MemoryStream())
            {   BinaryFormatter bformatter = new BinaryFormatter();

                bformatter.Serialize(MS, O);
                return MS.ToArray();
            };
        }

        /// <summary>
		/// Enregistre <paramref name="O"/>
		/// </summary>
		/// <param name="FileName">Chemin du fichier</param>
		/// <param name="O">objet que l'on souhaite enregistrer</param>
		public static void SaveObjectBinnary(string FileName, object O)
		{   using  (FileStream FS = new FileStream(FileName, FileMode.Create))
            {   BinaryFormatter formatter = new BinaryFormatter();

                formatter.Serialize(FS, O);
            };
        }

		
		
		#region CodeRegion Lecture en SOAP/Binaire
		
		/// <summary>
		/// Charge l'objet <typeparamref name="T"/> stocké dans <paramref name="FileName"/>
		/// </summary>
		/// <typeparam name="T">Type de l'objet à charger</typeparam>
		/// <param name="FileName">Chemin du fichier</param>
		/// <returns></returns>
		public static T LoadObjectSOAP<T>(string FileName)
		{ return (T) LoadObjectSOAP(FileName);
		}


        /// <summary>
		/// Charge l'objet stocké dans <paramref name="FileName"/>
		/// </summary>
		/// <param name="FileName">Chemin du fichier</param>
		/// <returns>Objet généique</returns>
		public static object LoadObjectSOAP(string FileName)
		{   object result;

            using (FileStream FS = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {   SoapFormatter formatter = new SoapFormatter();

                result = formatter.Deserialize(FS);
            }
            return result;
        }
        /// <summary>
        /// Charge l'objet <typeparamref name="T"/> depuis l'array binnary <paramref name="bytes"/>
		/// </summary>
		/// <typeparam name="T">Type de l'objet à charger</typeparam>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static T LoadObjectBinnary<T>(byte[] bytes)
		{ return (T) LoadObjectBinnary(bytes);
		}

		public static T LoadObjectBinnary<T>(Stream stream, bool leaveToOpen)
		{ return (T) LoadObjectBinnary(stream, leaveToOpen);
		}

        /// <summary>
        /// Charge l'objet depuis l'array binnary <paramref name="bytes"/>
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static object LoadObjectBinnary(byte[] bytes)
		{	return LoadObjectBinnary(new MemoryStream(bytes), false);
		}
		
		/// <summary>
		/// Charge l'objet depuis stream binnaire <paramref name="stream"/>
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="leaveToOpen"></param>
		/// <returns>Objet charger</returns>
		public static object LoadObjectBinnary(Stream stream, bool leaveToOpen)
		{	
			if (stream == null)
				throw new ITCArgNullException(STR_Stream);

			if (!stream.CanRead)
				throw new ITCArgumentException("Not stream.CanRead");

			BinaryFormatter formatter = new BinaryFormatter();
			try
			{
				return formatter.Deserialize(stream);
			}
			finally
			{
				if (!leaveToOpen)
				{
					stream.Close();
					stream.Dispose();
				}
			}
		}

        /// <summary>
		/// Charge l'objet <typeparamref name="T"/> stocké dans le fichier binnaire
		/// vérifier bien <paramref name="FileName"/>
		/// </summary>
		/// <typeparam name="T">Type de l'objet à charger</typeparam>
		/// <param name="FileName">fichier binnaire</param>
		/// <returns></returns>
		public static T LoadObjectBinnary<T>(string FileName)
		{ return (T) LoadObjectBinnary(FileName);
		}

        /// <summary>
		/// Charger un objet générique deuis un fichier binnaire <paramref name="FileName"/>
		/// </summary>
		/// <param name="FileName">fichier binnnaire</param>
		/// <returns></returns>
		public static object LoadObjectBinnary(string FileName)
		{	object result;
			using (FileStream FS = new FileStream(FileName, FileMode.Open, FileAccess.Read))
			{	BinaryFormatter formatter = new BinaryFormatter();
				result = formatter.Deserialize(FS);
            }
            return result;	
		}
		#endregion
		
		#region CodeRegion Lecture en XMLSerializer
		/// <summary>
		/// Charger l'objet <typeparamref name="T"/> stocké dans le fichier XML
		/// </summary>
		/// <typeparam name="T">Type de l'objet à charger</typeparam>
		/// <param name="FileName">fichier XML</param>
		public static T LoadObjectXML<T>(string FileName)
		{ return (T) LoadObjectXML(FileName, typeof(T));
		}
		
		/// <summary>
		/// Charger un objet <paramref name="type"/> sérialisé dans le stream <paramref name="stream"/>
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public static object LoadObjectXMLFromStream(Stream stream, Type type)
		{	if (type == null)
				throw new ITCArgNullException(STR_Type);

			if (stream == null)
				throw new ITCArgNullException(STR_FileStream);

			XmlSerializer l_Sx = new XmlSerializer(type);
			return l_Sx.Deserialize(stream);
		}

		/// <summary>
		/// Charger un objet <paramref name="type"/> sérialisé dans le stream <paramref name="fileStream"/>
		/// </summary>
		/// <param name="fileStream"></param>
		/// <param name="type"></param>
		/// <returns>Objet charger</returns>
		public static object LoadObjectXMLFromStream(GetFileStream fileStream, Type type)
		{
			if (type == null)
				throw new ITCArgNullException(STR_Type);

			if (fileStream == null)
				throw new ITCArgNullException(STR_FileStream);

			if (fileStream.IsError)
				throw new ITCArgumentException("fileStream is error : " + fileStream.Error.Message, fileStream.Error);

			XmlSerializer l_Sx = new XmlSerializer(type);
			return l_Sx.Deserialize(fileStream.FileStream);
		}
        

		/// <summary>
		/// Charger l'objet <typeparamref name="T"/> depuis une representation string du xml
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="strXML"></param>
		/// <returns></returns>
		public static T LoadStrObjectXML<T>(string strXML)
		{ return (T) LoadStrObjectXML(strXML, typeof(T));
		}

		private static StringReader getReaderXML(string xml)
		{
			return new StringReader(_SupEncodingXML.Replace(xml, string.Empty));
		}
        /// <summary>
		/// Charger l'objet stocké dans le fichier XML
		/// </summary>
		/// <param name="FileName">Chemin d'accès</param>
		/// <param name="_Type">Type de l'objet</param>
		/// <returns>Objet</returns>
		public static object LoadObjectXML(string FileName, Type _Type)
		{	XmlSerializer Serializer = new XmlSerializer(_Type);
		    using (FileStream Stream = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {   return Serializer.Deserialize(Stream);
            };
        }
        // On teste tous les XmlSerializer cachés
		static object InnerLoadXml(XmlTextReader readerXml, out bool outCanDeserialize, params Type[] types)
		{
			XmlSerializer[] l_XmlSerializer = FromTypes(types);
			outCanDeserialize = false;
			foreach (XmlSerializer l_Serializer in l_XmlSerializer)
			{
				if (l_Serializer.CanDeserialize(readerXml))
				{
					outCanDeserialize = true;
					return l_Serializer.Deserialize(readerXml);
				}
			}
			return null;
		}
        // Support du cache des XmlSerializer
		/// <summary>
		/// Charger un objet provenant d'un stream contenant du XML
		/// </summary>
		/// <param name="xmlStream">Stream provenant d'un fichier ou d'un base 64 string</param>
		/// <param name="types">les diffêrents types de l'objet</param>
		/// <returns>L'objet du bon type passé en paramétre</returns>
		public static object LoadObjectXML(Stream xmlStream, params Type[] types)
		{	bool l_CanDeserialize;
			return LoadObjectXML(xmlStream, out l_CanDeserialize, types);
		}

		// Support du cache des XmlSerializer
		public static object LoadObjectXML(Stream xmlStream, out bool outCanDeserialize, params Type[] types)
		{	
			XmlTextReader readerXml = new XmlTextReader(xmlStream);
			readerXml.ProhibitDtd = true;
			try
			{
				return InnerLoadXml(readerXml, out outCanDeserialize, types);
			}
			finally
			{
				readerXml.Close();
				ClassUtils.FreeObject(readerXml);
			}
		}
        /// <summary>
		/// Charger un objet depuis une string contenant du XML
		/// </summary>
		/// <param name="xml">la string contenant la representationn XML</param>
		/// <param name="types">les diffêrents types de l'objet</param>
		/// <returns>L'objet du bon type passé en paramètre</returns>
		public static object LoadStrObjectXML(string xml, params Type[] types)
		{	bool l_CanDeserialize;
			return LoadStrObjectXML(xml, out l_CanDeserialize, types);
		}

		// Support du cache des XmlSerializer
		public static object LoadStrObjectXML(string xml, out bool outCanDeserialize, params Type[] types)
		{
			StringReader l_StringReader = getReaderXML(xml);
			XmlTextReader l_XmlTextReader = new XmlTextReader(l_StringReader);
			l_XmlTextReader.ProhibitDtd = true; // Correction des failles de sécurités possibles
			try
			{
				return InnerLoadXml(l_XmlTextReader, out outCanDeserialize, types);
			}
			finally
			{
				l_StringReader.Close();
				l_StringReader.Dispose();
				l_XmlTextReader.Close();
				ClassUtils.FreeObject(l_XmlTextReader);
			}
		}




		/// <summary>
		/// Charger un objet depuis une string contenant du XML
		/// </summary>
		/// <param name="strXML">la string contenant la representationn XML</param>
		/// <param name="type">le type de l'objet à charger</param>
		/// <returns>L'objet du bon type passé en paramètre</returns>
		public static object LoadStrObjectXML(string strXML, Type type)
		{	XmlSerializer l_xsSerializer = new XmlSerializer(type);
			StringReader l_Reader = getReaderXML(strXML);
			try
			{
				return l_xsSerializer.Deserialize(l_Reader);
			}
			finally
			{
				l_Reader.Close();
				l_Reader.Dispose();
			}
		}
		#endregion
        #endregion

        #region CodeRegion : Convertion Object en XML
		#region CodeRegion : Convertion XML en Objet
        private static T LoadXMLToStr<T>(string strXML)
        {
            return (T)LoadStrObjectXML(strXML, typeof(T));
        }
		#endregion

		#region CodeRegion : Convertion Objet en XML
		/// <summary>
		/// Sauvegarde une objet en stream
		/// </summary>
		/// <param name="type"></param>
		/// <param name="instance"></param>
		/// <param name="fileStream"></param>
		public static void SaveXMLToStream(Type type, object instance, GetFileStream fileStream)
		{	if (fileStream == null)
				throw new ITCArgNullException(STR_FileStream);

			if (fileStream.IsError)
				throw new ITCArgumentException("fileStream is error : " + fileStream.Error.Message, fileStream.Error);

			SaveXMLToStream(type, instance, fileStream.FileStream, true);
		}

		/// <summary>
		/// Sauvegarde une objet en stream
		/// </summary>
		/// <param name="type"></param>
		/// <param name="instance"></param>
		/// <param name="stream"></param>
		/// <param name="leaveToOpen"></param>
		public static void SaveXMLToStream(Type type, object instance, Stream stream, bool leaveToOpen)
		{	if (instance == null)
				throw new ITCArgNullException(STR_Instance);

			if (type == null)
				throw new ITCArgNullException(STR_Type);

			XmlSerializer l_Sx = new XmlSerializer(type);

			try
			{
				l_Sx.Serialize(stream, instance);
			}
			finally
			{
				if (!leaveToOpen)
				{
					stream.Close();
					stream.Dispose();
				}
			}
		}
		#endregion
		#endregion
		
		#region CodeRegion XML to String
		/// <summary>
		/// Convertir l'objet en string xml
		/// </summary>
		/// <param name="type"></param>
		/// <param name="instance"></param>
		/// <returns></returns>
		public static string SaveXMLToStr(Type type, object instance)
		{	XmlSerializer l_Xs = new XmlSerializer(type);

			using (StringWriter l_Sw = new StringWriter())
			{
				l_Xs.Serialize(l_Sw, instance);
				string l_Result = l_Sw.ToString();
				return _EncodingXML.Replace(l_Result, STRUtils.Format(cst_EncodingXmlFormat, Encoding.UTF8.WebName));
			}
		}
		/// <summary>
		/// Sauvegarde une objet sous forme d'xml
		/// </summary>
		/// <param name="instance"></param>
		/// <returns></returns>
		public static string SaveXMLToStr(object instance)
		{   return SaveXMLToStr(instance.GetType(), instance);
        }

		/// <summary>
		/// Sauvegarde une objet sous forme d'xml
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="instance"></param>
		/// <returns></returns>
		public static string SaveXMLToStr<T>(T instance)
		{   return SaveXMLToStr(typeof(T), instance);
		}
		#endregion

		#region CodeRegion Gestion du nom d'élément Xml

		/// <summary>
		/// Créer un élément
		/// </summary>
		/// <param name="nameElement">Nom de l'élément</param>
		/// <returns>XmlRootAttribute</returns>
		public static XmlRootAttribute CreateXmlRootAttribute(string nameElement)
		{	return new XmlRootAttribute(nameElement) { Namespace = string.Empty };
		}

		/// <summary>
		/// Permet de trouver le nom de l'element XML à partir de son type
		/// </summary>
		/// <param name="typeOfData">type de la classe à sérialiser avec XmlSerializer</param>
		/// <returns>Nom de l'élément du type passé en paramètre</returns>
		public static string GetNameXmlRootAttribute(Type typeOfData)
		{	XmlRootAttribute l_Attribut = GetXmlRootAttribute(typeOfData);
			try { return l_Attribut.ElementName; }
			finally { l_Attribut = null; }
		}
		/// <summary>
		/// Recherche l'attribut XmlRootAttribute sur le type
		/// </summary>
		/// <param name="typeOfData">Type sur lequel est porté l'attribut recherché</param>
		/// <returns>XmlRootAttribute porté par le type. S'il n'y en a pas, c'est un nouveau XmlRootAttribute avec le même nom que le type est retourné</returns>
		public static XmlRootAttribute GetXmlRootAttribute(Type typeOfData)
		{
			XmlRootAttribute[] ar = StandardAttributeUtils.GetCustomAttributes<XmlRootAttribute, Type>(typeOfData, true);
			XmlRootAttribute l_Attribut = null;
			if (CollectionUtils.IsElementArray(ar))
			{	l_Attribut = ar[0];
			}
			else
			{	l_Attribut = CreateXmlRootAttribute(typeOfData.Name);
			}
			return l_Attribut;
		}
		#endregion

		#region CodeRegion : Divers : Conversion de stream ou de byte[] en base 64
		
		#region helper
		static Regex _SupEncodingXML = new Regex(@"<\?[^<]+?\?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        static Regex _EncodingXML	 = new Regex(@"(\bencoding\b.*=.*[^?>]"")", RegexOptions.IgnoreCase | RegexOptions.Compiled); // Créer le regex pour en avoir un en cache

		const string cst_EncodingXmlFormat = "encoding=\"{0}\"";
		const string cst_XMLEmptyFormat = "{0}";
		const string cst_XMLArrayFormat = "ArrayOf{0}";
        #endregion

		#endregion

		#region CodeRegion Convertion Xml > Xml sans éléments null
									
		/// <summary>
		/// Supprime les élements null (<x:nil="true"/>) qui ont été insérés dans du xml
		/// </summary>
		/// <param name="xml"></param>
		/// <returns></returns>
        public static string SupNullElement(string xml)
        {
            string Result = _SupNilElement.Replace(xml, string.Empty);


            return Result;
        }

		#endregion

		#endregion
	}
}
