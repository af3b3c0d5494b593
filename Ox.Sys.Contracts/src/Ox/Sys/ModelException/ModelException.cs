/*
 * Builds a serializable exception hierarchy on ITCException: OxTechnicalException derives from
 * OxException, and the argument exceptions derive from OxTechnicalException, so one catch of a
 * base type takes every subtype. OxWrapException copies the message, source, help link and stack
 * trace of another exception and keeps that trace across serialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IxdeNia.Sys;

namespace Ox.Sys.ModelException
{
    #region OxException
    [Serializable()]
    public class OxException : ITCException
    {
        public OxException() : base() { }
        public OxException(string message)  : base (message) { }
        public OxException(string message, Exception inner) :  base(message, inner) { }
        /// <summary>
        /// The protected serialization constructor lets the formatter rebuild the exception, and
        /// each subclass repeats it so its own instances deserialize too.
        /// </summary>
        protected OxException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    #endregion

    #region OxTechnicalException
    [Serializable()]
    public class OxTechnicalException : OxException
    {
        public OxTechnicalException() : base() { }
        public OxTechnicalException(string message)  : base (message) { }
        public OxTechnicalException(string message, Exception inner) :  base(message, inner) { }
        protected OxTechnicalException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    #endregion

    #region OxArgumentNullException
    [Serializable()]
    public class OxArgumentNullException : OxTechnicalException
    {
        public OxArgumentNullException() : base() { }
        public OxArgumentNullException(string message)  : base (message) { }
        public OxArgumentNullException(string message, Exception inner) :  base(message, inner) { }
        protected OxArgumentNullException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    #endregion

    #region OxArgumentException
    [Serializable()]
    public class OxArgumentException : OxTechnicalException
    {
        public OxArgumentException() : base() { }
        public OxArgumentException(string message)  : base (message) { }
        public OxArgumentException(string message, Exception inner) :  base(message, inner) { }
        protected OxArgumentException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
    #endregion

    [Serializable()]
    public sealed class OxWrapException : OxException
    {
        #region ISerializable Members

        /// <summary>
        /// Writes the captured trace under the _OxStackTrace key; the deserializing constructor
        /// reads that same key, so renaming one side breaks round trips.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("_OxStackTrace", this._StackTrace, typeof(string));
        }

        #endregion

        public OxWrapException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this._StackTrace = info.GetString("_OxStackTrace");
        }

        public OxWrapException(Exception error) : this(error, null) { }
        /// <summary>
        /// error must not be null, since its Message is read before the body runs; the wrapped
        /// error itself is not kept as inner exception, only innerExcepion is.
        /// </summary>
        public OxWrapException(Exception error, Exception innerExcepion) : base(error.Message, innerExcepion)
        {
            this.Source = error.Source;
            this.HelpLink = error.HelpLink;
            this._StackTrace = error.StackTrace;
        }

        private string _StackTrace;
        /// <summary>
        /// Returns the copied trace instead of this object's own, so a thrown wrapper still reports
        /// where the wrapped error arose.
        /// </summary>
        public override string StackTrace
        {
            get { return this._StackTrace; }
        }
    }
}
