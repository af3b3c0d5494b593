/*
 * Carries the outcome of a service call in four values: status code, sub code, message text and
 * exception. A result can be filled from another IResult, and its message grows through Append and
 * AppendLine. It is written in two ways. Binary serialization stores all four values and reads
 * them back only in the deserialization callback. XML serialization writes the status, sub code
 * and message, but not the exception. Subclasses add their own data through the virtual
 * GetObjectData, OnDeserialization, WriteXml and ReadElement.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
#endregion

namespace Ox.Sys.OxServices
{
    #region ResultService

    /// <summary>
    /// Result of a service call: an HTTP-style status code (200 ok, 300 warning, 500 error, 600
    /// maintenance), a sub code, the message lines and the exception, if any.
    /// </summary>
    [Serializable]
    [XmlRoot("ResultService")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ResultService : OxObject, IResult, ISetResult, IXmlSerializable, ISerializable, IDeserializationCallback
    {
        #region fields

        /// <summary>
        /// These names are both the SerializationInfo keys and the XML element names, so renaming
        /// one breaks reading any data written under the old name.
        /// </summary>
        private const string cst_StatusCode = "StatusCode";
        private const string cst_StatusSubCode = "StatusSubCode";
        private const string cst_ErrorDetails = "ErrorDetails";
        private const string cst_Error = "Error";

        private int statusCode;
        private int statusSubCode;
        private string errorDetails;
        private Exception error;

        /// <summary>
        /// Holds the SerializationInfo from the serialization constructor until the callback reads
        /// it. It is not serialized itself.
        /// </summary>
        [NonSerialized]
        private SerializationInfo _MInfo;

        #endregion

        #region Constructeurs

        /// <summary>
        /// A new result is ok: status 200, sub code 0, and no message or exception.
        /// </summary>
        public ResultService()
            : this(200, 0, null, null)
        {
        }

        public ResultService(int statusCode)
            : this(statusCode, 0, null, null)
        {
        }

        public ResultService(int statusCode, string errorDetails)
            : this(statusCode, 0, errorDetails, null)
        {
        }

        public ResultService(int statusCode, string errorDetails, Exception error)
            : this(statusCode, 0, errorDetails, error)
        {
        }

        public ResultService(int statusCode, int statusSubCode, string errorDetails)
            : this(statusCode, statusSubCode, errorDetails, null)
        {
        }

        public ResultService(int statusCode, int statusSubCode, string errorDetails, Exception error)
        {
            this.statusCode = statusCode;
            this.statusSubCode = statusSubCode;
            this.errorDetails = errorDetails;
            this.error = error;
        }

        /// <summary>
        /// Copy of <paramref name="result"/> (see <see cref="SetResult(IResult)"/>).
        /// </summary>
        public ResultService(IResult result)
            : this()
        {
            this.SetResult(result);
        }

        /// <summary>
        /// The values are read back in <see cref="OnDeserialization(object, SerializationInfo)"/>.
        /// </summary>
        protected ResultService(SerializationInfo info, StreamingContext context)
        {
            // The fields stay at their defaults here. The formatter calls IDeserializationCallback
            // once the whole object graph is rebuilt, and only then are the values read.
            this._MInfo = info;
        }

        #endregion

        #region properties

        public int StatusCode
        {
            get { return this.statusCode; }
            set { this.statusCode = value; }
        }

        public int StatusSubCode
        {
            get { return this.statusSubCode; }
            set { this.statusSubCode = value; }
        }

        public string ErrorDetails
        {
            get { return this.errorDetails; }
            set { this.errorDetails = value; }
        }

        [XmlIgnore]
        public Exception Error
        {
            get { return this.error; }
            set { this.error = value; }
        }

        [XmlIgnore]
        public string DetailsException
        {
            get { return this.error == null ? null : ErreursUtils.ExceptionToString(this.error); }
        }

        public bool IsOk
        {
            get { return this.statusCode == 200; }
        }

        public bool IsWarning
        {
            get { return this.statusCode == 300; }
        }

        /// <summary>
        /// Status 500. Other codes (600 maintenance, the identity codes ...) are told apart by
        /// their callers.
        /// </summary>
        public bool IsError
        {
            get { return this.statusCode == 500; }
            // Setting false writes 200 whatever the code was, so a 300 or 600 result becomes ok.
            // Setting true writes 500.
            set { this.statusCode = value ? 500 : 200; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Takes the status, sub code, message and exception of <paramref name="result"/>; a null
        /// result changes nothing.
        /// </summary>
        public void SetResult(IResult result)
        {
            if (result == null)
                return;
            this.statusCode = result.StatusCode;
            this.statusSubCode = result.StatusSubCode;
            this.errorDetails = result.ErrorDetails;
            this.error = result.Error;
        }

        /// <summary>
        /// Adds a line to <see cref="ErrorDetails"/>.
        /// </summary>
        public void AppendLine(string value)
        {
            // When the message counts as empty, the value replaces it without a leading newline.
            // Otherwise a newline separates the two, so "a" followed by AppendLine("b") gives "a",
            // a newline, then "b".
            if (STRUtils.IsNullOrEmpty(this.errorDetails))
                this.errorDetails = value;
            else
                this.errorDetails = this.errorDetails + Environment.NewLine + value;
        }

        /// <summary>
        /// Adds text to the end of <see cref="ErrorDetails"/>.
        /// </summary>
        public void Append(string value)
        {
            // No separator is added. A null message concatenates as empty, so Append("x") on a
            // result with no message gives "x".
            this.errorDetails = this.errorDetails + value;
        }

        public override string ToString()
        {
            return STRUtils.Format("{0} ({1}) {2}", this.statusCode, this.statusSubCode, this.errorDetails);
        }

        #endregion

        #region ISetResult

        /// <summary>
        /// This setter is explicit, so code holding only ISetResult sets the sub code through it.
        /// It writes the same field as the public property.
        /// </summary>
        int ISetResult.StatusSubCode
        {
            set { this.statusSubCode = value; }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Overrides must call this base method so the four values are stored. The explicit
        /// ISerializable method below only forwards here.
        /// </summary>
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(cst_StatusCode, this.statusCode);
            info.AddValue(cst_StatusSubCode, this.statusSubCode);
            info.AddValue(cst_ErrorDetails, this.errorDetails);
            // The exception goes into the binary stream typed as Exception, unlike the XML form,
            // which never writes it.
            info.AddValue(cst_Error, this.error, typeof(Exception));
        }

        protected virtual void OnDeserialization(object sender, SerializationInfo info)
        {
            // These keys must match those in GetObjectData, because a missing key makes the Get
            // calls throw a SerializationException.
            this.statusCode = info.GetInt32(cst_StatusCode);
            this.statusSubCode = info.GetInt32(cst_StatusSubCode);
            this.errorDetails = info.GetString(cst_ErrorDetails);
            this.error = (Exception)info.GetValue(cst_Error, typeof(Exception));
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // _MInfo is null when the object was made by a normal constructor or when the callback
            // has already run. Clearing it before the read turns a second call into a no-op.
            if (this._MInfo != null)
            {
                SerializationInfo info = this._MInfo;
                this._MInfo = null;
                this.OnDeserialization(sender, info);
            }
        }

        #endregion

        #region XML

        /// <summary>
        /// Reads an element that is not one of the result's own; an override that does not take
        /// the element leaves it to the caller.
        /// </summary>
        protected virtual void ReadElement(XmlReader reader, string nameElement)
        {
        }

        /// <summary>
        /// Only three elements are written. Error is dropped, and a null message is left out, so
        /// reading the XML back leaves the message as it was, which is null on a new instance.
        /// </summary>
        protected virtual void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString(cst_StatusCode, XmlConvert.ToString(this.statusCode));
            writer.WriteElementString(cst_StatusSubCode, XmlConvert.ToString(this.statusSubCode));
            if (this.errorDetails != null)
                writer.WriteElementString(cst_ErrorDetails, this.errorDetails);
        }

        /// <summary>
        /// Hands each child element to ReadElement; one it does not take is skipped, or, when it
        /// holds elements (a wrapper such as "Data"), its children are handed on in turn.
        /// </summary>
        private void ReadElements(XmlReader reader)
        {
            // MoveToContent skips whitespace and comments. The loop ends at the first node that is
            // not an element, normally the parent's end tag.
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                string name = reader.LocalName;
                int depth = reader.Depth;
                switch (name)
                {
                    case cst_StatusCode:
                        // ReadElementString moves past the element, so the next pass sees the next
                        // sibling. A value that is not an integer throws a FormatException.
                        this.statusCode = XmlConvert.ToInt32(reader.ReadElementString());
                        break;
                    case cst_StatusSubCode:
                        this.statusSubCode = XmlConvert.ToInt32(reader.ReadElementString());
                        break;
                    case cst_ErrorDetails:
                        this.errorDetails = reader.ReadElementString();
                        break;
                    default:
                        // A subclass override that reads the element moves the reader off it, and
                        // the check below notices that.
                        this.ReadElement(reader, name);
                        // If the reader is still on an element with the same depth and name,
                        // nothing took it.
                        if (reader.NodeType == XmlNodeType.Element && reader.Depth == depth && reader.LocalName == name)
                        {
                            if (reader.IsEmptyElement)
                                reader.Skip();
                            else
                            {
                                reader.ReadStartElement();
                                // A wrapper with child elements is read as if its children sat at
                                // the top level, so <Data><StatusCode>500</StatusCode></Data> sets
                                // the status to 500.
                                if (reader.MoveToContent() == XmlNodeType.Element)
                                {
                                    this.ReadElements(reader);
                                    reader.ReadEndElement();
                                }
                                else
                                {
                                    // Text or other content that is not an element, as in
                                    // <Note>hi</Note>, is skipped node by node up to the end tag.
                                    while (reader.NodeType != XmlNodeType.EndElement)
                                        reader.Skip();
                                    reader.ReadEndElement();
                                }
                            }
                        }
                        break;
                }
            }
        }

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            // An empty root such as <ResultService/> is stepped over and leaves every value
            // unchanged.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            // Enter the root, read its children, then consume the end tag, which leaves the reader
            // just after the element as the XML serializer expects.
            reader.ReadStartElement();
            this.ReadElements(reader);
            reader.ReadEndElement();
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            this.WriteXml(writer);
        }

        #endregion
    }

    #endregion
}
