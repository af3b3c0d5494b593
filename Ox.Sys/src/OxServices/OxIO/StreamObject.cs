/*
 * Base type for content carried either as a payload held by an IManagerStream or as a URL whose
 * content type is fetched over HTTP, together with a media type and text encoding. Subclasses
 * supply the transformation, reader-writer and compression objects and the instance factory. Each
 * initialization path fills the fields between BeginInitInstance and EndInitInstance, runs
 * CheckInstance to choose the send mode, then runs OnValidate so RWStreamObject checks the
 * content. The parameterless and serialization constructors are the exceptions. Most problems are
 * recorded in resultValidation rather than thrown, so callers check IsValid.
 */
using System;
using System.Data;
using System.Net;
using System.IO;
using System.IO.Compression;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.OxIO.Configuration;
using Ox.Sys.OxServices.Ressources;
using System.Security.Cryptography;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.OxIO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Text;

namespace Ox.Sys.OxServices.OxIO
{
    /// <summary>
    /// Abstract class StreamObject
    /// </summary>
	[DebuggerDisplay("Infos : MediaType = {MediaType}; WebNameEncoding = {WebNameEncoding}; CompressMethod = {CompressMethod}; IsCompressed = {IsCompressed};")]
	[XmlType(IncludeInSchema = false)]
	[SoapType(IncludeInSchema = false)]
    public abstract class StreamObject : OxObject, IStreamObject, IDisposable, IXmlSerializable, ISerializable, IDeserializationCallback
    {
		#region Private Constants Members

		private const string cst_MediaType = "MediaType";
		private const string cst_WebNameEncoding = "WebNameEncoding";
		private const string cst_StrBytes = "StrBytes";

		#endregion
		#region Private Members

		/// <summary>
		/// Set only by ReadXml for an empty element; such an instance skips initialization and
		/// validation.
		/// </summary>
		[NonSerialized]
		private bool isEmpty = false;

		private string _MediaType;
		/// <summary>
		/// Stored name of the encoding; encoding is rebuilt from it after deserialization. The url
		/// constructor leaves it null.
		/// </summary>
		private string webNameEncoding;
		[NonSerialized]
		private Encoding encoding;

		[NonSerialized]
		private SerializationInfo _MInfo;

		/// <summary>
		/// Stays NotDefined until CheckInstance finds exactly one of a stream and a url.
		/// </summary>
		[NonSerialized]
		private SendModeStream sendMode = SendModeStream.NotDefined;
		/// <summary>
		/// Null means valid. CheckInstance failures and each RWStreamObject.Validate result replace
		/// it.
		/// </summary>
		[NonSerialized]
		public IResult resultValidation = null;

		/// <summary>
		/// Owned by this instance: the StrBytes setter disposes and replaces it, and Dispose frees
		/// it.
		/// </summary>
		[NonSerialized]
		private IManagerStream managerStream = null;
		/// <summary>
		/// Set only by the url constructor and by the deserialization callback.
		/// </summary>
		private string url;
		#endregion

		#region Public Properties Members
		public abstract ISymmetricTransformation SymmetricTransformation
		{
			get;
		}

		public abstract IRWStreamObject RWStreamObject
		{
			get;
		}

		public abstract ICompressDecompressStreamObject CompressDecompressStreamObject
		{
			get;
        }
        #endregion

        #region Protected New Instance Methods
        /// <summary>
        /// Examples :  return new StreamObjectBase64AndFlux(this.CompressMethod, this.WebNameEncoding, this.MediaType, this.CompressMethod);
        ///             return new StreamObjectBase64WithOutFlux(this.CompressMethod, this.WebNameEncoding, this.MediaType, this.CompressMethod);
        /// </summary>
        /// <returns></returns>
		protected abstract StreamObject NewStreamObject();
        #endregion

        #region Internal Methods

        #region XmlSerialization

        internal protected static XmlQualifiedName StreamObjectSchema(string name, string schema, XmlSchemaSet xs)
		{
			// Parses the schema text, adds it to the set and returns the given name qualified in a
			// fixed namespace.
			var mySerializer = new XmlSerializer(typeof(XmlSchema));
			using (var sr = new StringReader(schema))
			using (var reader = new XmlTextReader(sr))
			{
				// With a null resolver the reader fetches no external resources while parsing; the
				// set's resolver, assigned afterwards, lets the set resolve includes and imports.
				reader.XmlResolver = null;
				XmlSchema resource = (XmlSchema)mySerializer.Deserialize(reader);
				xs.XmlResolver = new XmlUrlResolver();
				xs.Add(resource);
				return new XmlQualifiedName(name, "https://webservices.example/");
			}
		}
        #endregion
        #endregion

        #region Private Methods
		/// <summary>
		/// Normalizes media type and encoding names: " Text/XML " gives "text/xml". Null and empty
		/// values pass through unchanged.
		/// </summary>
		private static string GetStrValue(string value)
		{
			if (!STRUtils.IsNullOrEmpty(value))
				return value.ToLower().Trim();

			return value;
		}
		#endregion

		#region Protected Properties
		/// <summary>
		/// Subclasses return true to leave MediaType out of WriteXml's output.
		/// </summary>
		protected internal virtual bool XmlIgnoreMediatypeName
		{
			get
			{
				return false;
			}
		}
        #endregion

        #region Public Methods Members
        public bool IsEmpty
		{
			get { return this.isEmpty; }
		}

		public SendModeStream SendMode
		{
			get { return this.sendMode; }
		}

        public IResult ResultValidation
        {
            get { return resultValidation; }
        }

		public bool IsValid
		{
			// A null result counts as valid, so an instance stays valid until something records an
			// error.
			get { return (this.resultValidation == null ? true : !this.resultValidation.IsError); }
		}

		public string Url
		{
			get { return this.url; }
		}
		#endregion

		#region Private Initialize Instance

		/// <summary>
		/// Valdation de l'instance
		/// </summary>
		private void CheckInstance()
		{
			// Unlike the checks below, a missing encoding throws instead of being recorded.
			if (this.encoding == null)
				throw new OxArgumentNullException(SR.StreamObject_EncodingIsNull);

			// Exactly one source is allowed. A stream together with a url, or neither one, records
			// the undefined-url error with status 500.
			if (this.ManagerStream != null)
			{
				if (!STRUtils.IsNullOrEmpty(this.url))
				{
					resultValidation = new ResultService(500, SR.StreamObject_UrlUndefined, new OxArgumentException("Url,Stream"));
					// Returning early skips the sub-code step at the end; each caller in this
					// class calls OnValidate next, and OnValidate sets it.
					return;
				}
				else
				{
					sendMode = SendModeStream.Stream;
				}
			}
			else
			{
				if (STRUtils.IsNullOrEmpty(this.url))
				{
                    resultValidation = new ResultService(500, SR.StreamObject_UrlUndefined, new OxArgumentNullException("Url,Stream"));
					return;
				}
				else
				{
					sendMode = SendModeStream.Url;
				}
			}

			if (sendMode == SendModeStream.Url)
			{
				// The response is requested for its content type. The finally closes it when no
				// error was reported, and the using disposes the result object.
				using (IDataResult<HttpWebResponse> dResult = HttpHelper.GetResponse(url))
				{
					try
					{
						if (dResult.IsError)
						{
							resultValidation = new ResultService(dResult);
						}
						else
						{
							// The content type is stored as returned, without GetStrValue's
							// lowering and trimming, e.g. "text/html; charset=utf-8".
							_MediaType = dResult.Data.ContentType;
						}
					}
					finally
					{
						if (!dResult.IsError)
							dResult.Data.Close();
					}
				}								
			}

			// Tests the MediaType property, which subclasses may override, not the field. An empty
			// value after a successful check becomes a 500 media-type error.
			if (this.IsValid && STRUtils.IsNullOrEmpty(MediaType))
			{
				resultValidation = new ResultService(500, SR.StreamObject_MediaTypeUndefined, new StreamObjectMediaTypeException(SR.StreamObject_MediaTypeUndefined));
			}
			else if (!this.IsValid)
			{
				((ISetResult)resultValidation).StatusSubCode = (int)StatusSubCodeEnumEx.StreamObjectInvalid;
			}
		}

		/// <summary>
		/// Permet d'initialiser l'intance
		/// </summary>
		/// <param name="strFlux">Flux Base64</param>
		/// <param name="mediaType">Mime-Type</param>
		/// <param name="encoding">Encoding</param>
		/// <param name="isCompressed">La suite d'octet est thelle compressée?</param>
		/// <param name="compressMethode">Méthode de compression</param>
		private void InnerInitInstance(string strFlux, string mediaType, Encoding encoding, bool isCompressed, string compressMethode)
		{
			this.InnerInitInstance(
				this.SymmetricTransformation.DecodeFromStringToByte(strFlux),
				mediaType,
				encoding,
				isCompressed,
				compressMethode);
		}

		private void InnerInitDescriptionInstance(string mediaType, Encoding encoding, bool isCompressed, string compressMethode)
		{			
			// Callers set managerStream before calling this, and url is null on these paths, so
			// CheckInstance picks Stream mode.
			this._MediaType = GetStrValue(mediaType);

			// A null encoding falls back to UTF-8, and webNameEncoding is derived from the result,
			// e.g. "utf-8".
			if (encoding == null)
				this.encoding = this.GetDefaultEncoding();
			else
				this.encoding = encoding;			

			this.webNameEncoding = this.encoding.WebName;

			this.CheckInstance();
		}

		/// <summary>
		/// Permet d'initialiser l'intance
		/// </summary>
		/// <param name="stream">Flux de donnée lue</param>
		/// <param name="encoding"></param>
		/// <param name="compressMethode">Méthode de compression</param>
		/// <param name="leaveToOpen">Laisser ouvert le flux</param>
		private void InnerInitInstance(Stream stream, string mediaType, Encoding encoding, bool isCompressed, string compressMethode, bool leaveToOpen)
		{
			// leaveToOpen is handed to the manager that NewStream creates; subclasses may override
			// NewStream.
			this.managerStream = NewStream(stream, leaveToOpen);

			InnerInitDescriptionInstance(mediaType, encoding, isCompressed, compressMethode);
		}

		/// <summary>
		/// Permet d'initialiser l'intance
		/// </summary>
		/// <param name="bytesFlux">Suite d'octet</param>
		/// <param name="mediaType">Mime-Type</param>
		/// <param name="encoding">Encoding</param>
		/// <param name="isCompressed">La suite d'octet est thelle compressée?</param>
		/// <param name="compressMethode">Méthode de compression</param>
		private void InnerInitInstance(byte[] bytesFlux, string mediaType, Encoding encoding, bool isCompressed, string compressMethode)
		{
			managerStream = NewStream(bytesFlux);

			InnerInitDescriptionInstance(mediaType, encoding, isCompressed, compressMethode);
		}

		private void InitInstance(Stream stream, string mediaType, Encoding encoding, bool isCompressed, string compressMethode, bool leaveToOpen)
		{
			// Order matters: the subclass hooks bracket field setup and CheckInstance, and
			// RWStreamObject validation runs only after EndInitInstance.
			this.BeginInitInstance();
			this.InnerInitInstance(stream, mediaType, encoding, isCompressed, compressMethode, leaveToOpen);
			this.EndInitInstance();
			this.OnValidate();
		}

		private void InitInstance(byte[] bytesFlux, string mediaType, Encoding encoding, bool isCompressed, string compressMethode)
		{
			this.BeginInitInstance();
			this.InnerInitInstance(bytesFlux, mediaType, encoding, isCompressed, compressMethode);
			this.EndInitInstance();
			this.OnValidate();
		}

		private void InitInstance(string strFlux, string mediaType, string webNameEncoding, bool isCompressed, string compressMethode)
		{
			this.BeginInitInstance();
			this.InnerInitInstance(strFlux, mediaType, this.MapToWebNameEncoding(webNameEncoding), isCompressed, compressMethode);
			this.EndInitInstance();
			this.OnValidate();
		}
		#endregion

		#region Private Invoke Validation Methods
		private void OnValidate()
		{
			// Runs RWStreamObject validation only when CheckInstance recorded no error. A
			// url-backed instance has no manager, so the validator receives a null stream. The
			// result replaces resultValidation and is passed to OnAfterValidate.
			if (this.IsValid)
			{
				if (this.managerStream == null)
				{
					if (RWStreamObject.CanValidate(null, this))
					{
						resultValidation = RWStreamObject.Validate(null, this);
						this.OnAfterValidate(resultValidation);
					}
				}
				else if (RWStreamObject.CanValidate(managerStream.Flux, this))
				{
					resultValidation = RWStreamObject.Validate(managerStream.Flux, this);
					this.OnAfterValidate(resultValidation);
				}
			}

			// Tags any failure, from CheckInstance or from the validator, with the
			// StreamObjectInvalid sub-code.
			if (!this.IsValid)
			{
				((ISetResult)resultValidation).StatusSubCode = (int)StatusSubCodeEnumEx.StreamObjectInvalid;
			}
		}
		#endregion

		#region Protected OnValid...() Methods
        protected virtual void OnAfterValidate(IResult result)
		{
		}
		#endregion

		#region Protected Dispose Method
		/// <summary>
		/// Sealed so subclasses cannot skip releasing the manager; base.Dispose runs even if
		/// freeing fails. After disposal StrBytes returns null.
		/// </summary>
		protected override sealed void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					ClassUtils.FreeObject(this.managerStream);
					this.managerStream = null;
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor Use for SDK
		/// </summary>
		/// <param name="url"></param>
		protected StreamObject(string url)
		{
			this.BeginInitInstance();
			this.url = url;
			this.encoding = System.Text.Encoding.UTF8;
			this.managerStream = null;
			// Starts with an empty media type for CheckInstance to replace with the fetched
			// content type; webNameEncoding stays null.
			this._MediaType = String.Empty;
			// If the HTTP request fails, IsValid is already false, so the empty media type is not
			// reported as a separate error.
			this.CheckInstance();
			this.EndInitInstance();
			this.OnValidate();
			isEmpty = false;
		}

		/// <summary>
		/// Constructor Use for XML and SOAP Serialization and DataSet Serialization
		/// </summary>
		protected StreamObject()
		{	
			// Leaves every field unset for ReadXml to fill; until then encoding is null and
			// sendMode is NotDefined.
			isEmpty = false;
		}

		/// <summary>
		/// Passes a null encoding, which InnerInitDescriptionInstance resolves to UTF-8.
		/// </summary>
		protected StreamObject(Stream stream, string mediaType,
			bool leaveToOpen)
			: this(stream, mediaType, null, false, null, leaveToOpen)
		{
		}

		/// <summary>
		/// Permet d'initialiser l'intance
		/// </summary>
		/// <param name="encoding">Encoding</param>
		/// <param name="stream">Flux de donnée lue</param>
		/// <param name="compressMethode">Méthode de compression</param>
		/// <param name="leaveToOpen">Laisser ouvert le flux</param>
		protected StreamObject(Stream stream, string mediaType, bool isCompressed, string compressMethode,
									bool leaveToOpen)
			: this(stream, mediaType, null, isCompressed, compressMethode, leaveToOpen)
		{
		}
		/// <summary>
		/// Permet d'initialiser l'intance
		/// </summary>
		/// <param name="encoding">Encoding</param>
		/// <param name="stream">Flux de donnée lue</param>
		/// <param name="compressMethode">Méthode de compression</param>
		/// <param name="leaveToOpen">Laisser ouvert le flux</param>
		protected StreamObject(Stream stream, string mediaType, Encoding encoding, bool isCompressed, string compressMethode,
									bool leaveToOpen)
		{
			this.InitInstance(stream, mediaType, encoding, isCompressed, compressMethode, leaveToOpen);
			isEmpty = false;
		}
		/// <summary>
		/// Permet d'initialiser l'intance
		/// </summary>
		/// <param name="encoding">Encoding</param>
		/// <param name="bytes">Flux en format byte[]</param>
		protected StreamObject(byte[] bytes, string mediaType)
			: this(bytes, mediaType, null, false, string.Empty)
		{
		}

		/// <summary>
		/// Permet d'initialiser l'intance
		/// </summary>
		/// <param name="encoding">Encoding</param>
		/// <param name="bytes">Flux en format byte[]</param>
		/// <param name="compressMethode">Méthode de compression</param>
		protected StreamObject(byte[] bytes, string mediaType, bool isCompressed, string compressMethode)
			: this(bytes, mediaType, null, isCompressed, compressMethode)
		{
		}

		/// <summary>
		/// Permet d'initialiser l'intance
		/// </summary>
		/// <param name="encoding">Encoding</param>
		/// <param name="bytes">Flux en format byte[]</param>
		/// <param name="compressMethode">Méthode de compression</param>
		protected StreamObject(byte[] bytes, string mediaType, Encoding encoding, bool isCompressed, string compressMethode)
		{
			this.InitInstance(bytes, mediaType, encoding, isCompressed, compressMethode);
			isEmpty = false;
		}
		#endregion

		/// <summary>
		/// Keeps info; IDeserializationCallback.OnDeserialization reads it back.
		/// </summary>
		protected StreamObject(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			_MInfo = info;

			isEmpty = false;
		}

		#region New virtual

		/// <summary>
		/// Overridable, so subclasses can supply another IManagerStream for the constructor paths
		/// and for the StrBytes setter.
		/// </summary>
		protected virtual IManagerStream NewStream(Stream flux, bool leaveToOpen)
		{
			return new ManagerStream(flux, leaveToOpen);
		}
		protected virtual IManagerStream NewStream(byte[] bytesFlux)
		{
			return new ManagerStream(bytesFlux);
		}

		#endregion

		protected Encoding GetDefaultEncoding()
		{
			return Encoding.UTF8;
		}

        /// <summary>
        /// A null or empty name gives UTF-8, and a known name such as "iso-8859-1" gives that
        /// encoding. An unknown name throws StreamObjectWebNameEncodingException wrapping the
        /// original exception.
        /// </summary>
        protected virtual Encoding MapToWebNameEncoding(string webNameEncoding)
        {
            Encoding encd;
            if (!STRUtils.IsNullOrEmpty(webNameEncoding))
            {
                try
                {
                    encd = Encoding.GetEncoding(webNameEncoding);
                }
                catch (Exception ex)
                {
                    throw new StreamObjectWebNameEncodingException(
                        STRUtils.Format(SR.StreamObjectWebNameEncoding_UnknowWebNameEncoding, webNameEncoding), ex);
                }
            }
            else
                encd = this.GetDefaultEncoding();

            return encd;
        }
		#region IXmlSerialization\ISerialization Methods

		protected virtual void BeginInitInstance()
		{
		}

		protected virtual void EndInitInstance()
		{
		}
		#endregion





		/// <summary>
		/// Utilisé pour la sérialization XML
		/// </summary>
		protected virtual void OnSerializing(SerializationInfo info, StreamingContext context)
		{

		}

		/// <summary>
		/// Utilisé pour la désérialisation XML
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="info"></param>
		protected virtual void OnDeserializing(object sender, SerializationInfo info)
		{

		}

		protected virtual void OnReadXml(XmlReader reader)
		{
		}

		protected virtual void OnWriteXml(XmlWriter writer)
		{
		}

		protected virtual XmlSchema GetSchema()
		{
			return null;
		}

		#region IXmlSerializable Membres

		XmlSchema IXmlSerializable.GetSchema()
		{
			return this.GetSchema();
		}

		/// <summary>
		/// The getter reads the whole stream and encodes it to text with the subclass
		/// transformation. It returns null when there is no manager, no stream or zero length. The
		/// private setter disposes any current manager and replaces it with one over the decoded
		/// bytes.
		/// </summary>
		public string StrBytes
		{
			get
			{
				if (managerStream == null || managerStream.FluxIsNull || managerStream.Length <= 0)
					return null;

				byte[] bytes = OxIOHelper.ReadStreamToBytes(managerStream.Flux, true);
				return this.SymmetricTransformation.EncodeToByte(bytes);
			}
			private set
			{
				if(managerStream != null)
					managerStream.Dispose();

				managerStream = NewStream(SymmetricTransformation.DecodeFromStringToByte(value));
			}
		}

		public virtual string MediaType
		{
			get { return this._MediaType; }
		}

		public string WebNameEncoding
		{
			get { return this.webNameEncoding; }
		}

		public Encoding Encoding
		{
			get { return this.encoding; }
		}

		public IManagerStream ManagerStream
		{
			get { return this.managerStream; }
		}

		void IXmlSerializable.ReadXml(XmlReader reader)
		{
			// An empty element marks the instance empty and returns without initialization or
			// validation.
			if (reader.IsEmptyElement)
			{
				isEmpty = true;
				reader.Skip();
				return;
			}

			this.BeginInitInstance();

			XmlReader subReader = reader.ReadSubtree();
			try
			{
				// Child elements may appear in any order, and unknown names are ignored.
				while (subReader.Read())
				{
					switch (subReader.LocalName)
					{
						case cst_WebNameEncoding:
							if (!subReader.IsEmptyElement)
							{
								webNameEncoding = GetStrValue(subReader.ReadString());
								encoding = this.MapToWebNameEncoding(webNameEncoding);
							}
							else
								encoding = GetDefaultEncoding();
							break;
						case cst_MediaType:
							if (subReader.IsEmptyElement)
								continue;
							_MediaType = GetStrValue(subReader.ReadString());
							break;
						case cst_StrBytes:
							if (!subReader.IsEmptyElement)
							{
								string strBytes = subReader.ReadString();
								this.StrBytes = strBytes;
							}
							break;
					}
				}

			}
			finally
			{
				// Closing the subtree reader leaves the outer reader on this element's end tag;
				// Skip moves past it for the caller.
				subReader.Close();
				reader.Skip();
			}

			if (encoding == null)
				encoding = GetDefaultEncoding();

			// The url is not part of the XML. A document without StrBytes therefore leaves neither
			// stream nor url, and CheckInstance records the undefined-url error.
			this.CheckInstance();
			this.EndInitInstance();

			OnReadXml(subReader);

			this.OnValidate();
		}

		void IXmlSerializable.WriteXml(XmlWriter writer)
		{
			// Invalid instances cannot be written; the exception carries the recorded error
			// details.
			if (!IsValid)
				throw new XmlSerializationStreamObjectException(
					STRUtils.Format(SR.StreamObject_XmlSerializationImpossible, resultValidation.ErrorDetails));

			// The encoding is written only when it is not UTF-8, which matches ReadXml's UTF-8
			// default when the element is absent.
			if (encoding != null && encoding != Encoding.UTF8)
			{
				writer.WriteStartElement(cst_WebNameEncoding);
				writer.WriteString(webNameEncoding);
				writer.WriteEndElement();
			}

			if (!XmlIgnoreMediatypeName && !STRUtils.IsNullOrEmpty(_MediaType))
			{
				writer.WriteStartElement(cst_MediaType);
				writer.WriteString(_MediaType);
				writer.WriteEndElement();
			}

			// Null means no stream or zero length, and the element is then omitted.
			string strBytes = this.StrBytes;
			if (strBytes != null)
			{
				writer.WriteStartElement(cst_StrBytes);
				writer.WriteString(strBytes);
				writer.WriteEndElement();
			}

			OnWriteXml(writer);
		}
		#endregion

		#region ISerializable / IDeserializationCallback Membres

		/// <summary>
		/// Writes the same values as WriteXml (encoding, media type, content), plus the url.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(cst_WebNameEncoding, webNameEncoding);
			info.AddValue(cst_MediaType, _MediaType);
			// May be null; the callback then leaves managerStream unset.
			info.AddValue(cst_StrBytes, this.StrBytes);
			info.AddValue("Url", url);
			OnSerializing(info, context);
		}

		/// <summary>
		/// Rebuilds the instance from the values the serialization constructor kept, then checks
		/// and validates it as ReadXml does.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Only instances built by the serialization constructor hold _MInfo. Clearing it first
			// makes a repeated callback do nothing.
			if (_MInfo == null)
				return;
			SerializationInfo info = _MInfo;
			_MInfo = null;

			this.BeginInitInstance();
			webNameEncoding = info.GetString(cst_WebNameEncoding);
			// A null name from the stored data maps to UTF-8.
			encoding = this.MapToWebNameEncoding(webNameEncoding);
			_MediaType = info.GetString(cst_MediaType);
			// With the url restored, CheckInstance refetches the content type when there is no
			// stream; a stream and a url together give the undefined-url error.
			url = info.GetString("Url");
			string strBytes = info.GetString(cst_StrBytes);
			if (strBytes != null)
				this.StrBytes = strBytes;
			this.CheckInstance();
			this.EndInitInstance();

			OnDeserializing(sender, info);

			this.OnValidate();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// This method and the three below need a stream-backed instance, since in Url mode
		/// managerStream is null.
		/// </summary>
		public void SaveToStream(Stream outStream, bool leaveOpenOutStream)
		{
			RWStreamObject.SaveToStreamToStream(
				managerStream.Flux,
				outStream,
				this,
				true,
				leaveOpenOutStream);
		}

		public void SaveToFile(IITCDirInfo dirInfo, string filename)
		{
			RWStreamObject.SaveToStreamToFile(
				managerStream.Flux,
				dirInfo,
				filename,
				this,
				true);
		}

		public void SaveToFile(string fullNameFile)
		{
			RWStreamObject.SaveToStreamToFile(
				managerStream.Flux,
				fullNameFile,
				this,
				true);
		}

		public string GetDefinitionStreamObject(FindDefinitionStreamObject find)
		{
			return RWStreamObject.GetDefinitionStreamObject(managerStream.Flux, this, find);
		}
		#endregion

	}
}
