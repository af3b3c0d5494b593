/*
 * Extends ITCException with the name of the function that raised the error. The name starts as an
 * empty string and is set only by the three-argument constructor or, from inside the assembly,
 * through the internal _FonctionName property; FonctionName exposes it read-only.
 */
using System;
using System.Security.Permissions;

namespace IxdeNia.Sys.Utils.Classes
{
    [Serializable()]
    public class ITCFonctionsException : ITCException
    {
        private string fonctionName = string.Empty;

        /// <summary>
        /// Internal setter lets code in this assembly fill in the name after using one of the
        /// message-only constructors.
        /// </summary>
        internal string _FonctionName
        {
            get { return fonctionName; }
            set { fonctionName = value; }
        }
        public string FonctionName
        {
            get { return fonctionName; }
        }
        public ITCFonctionsException(string _FonctionName, string _Message, Exception _InnerException)
            : base(_Message, _InnerException)
        {
            this.fonctionName = _FonctionName;
        }
        public ITCFonctionsException() { }
        public ITCFonctionsException(string message)
            : base(message) { }
        public ITCFonctionsException(string message, Exception inner)
            : base(message, inner) { }
        protected ITCFonctionsException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
