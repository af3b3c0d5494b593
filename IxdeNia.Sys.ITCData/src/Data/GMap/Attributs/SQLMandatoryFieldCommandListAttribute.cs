/*
 * Marks a property or field as required in list commands, and defines the exception thrown when a
 * required field is missing from a command's WHERE or update fields.
 */
using System;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    #region SQLMandatoryFieldCommandListException

    [Serializable]
    public class SQLMandatoryFieldCommandListException : ITCException
    {
        public SQLMandatoryFieldCommandListException() { }
        public SQLMandatoryFieldCommandListException(string message) : base(message) { }
        public SQLMandatoryFieldCommandListException(string message, Exception inner) : base(message, inner) { }
        protected SQLMandatoryFieldCommandListException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    #endregion SQLMandatoryFieldCommandListException

    #region SQLMandatoryFieldCommandListAttribute

    /// <summary>
    /// Marque un champ obligatoire dans les commandes de liste.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class SQLMandatoryFieldCommandListAttribute : ITCBaseAttribute
    {
        /// <summary>
        /// Defaults to WhereField, so a bare marker requires the field only in the WHERE set.
        /// Adding UpadeField also requires it among update fields, which only the update command
        /// checks.
        /// </summary>
        private ConstraintsCommandListType constraints = ConstraintsCommandListType.WhereField;
        
        public ConstraintsCommandListType Constraints
        {
            get { return constraints; }
            set { constraints = value; }
        }

        public SQLMandatoryFieldCommandListAttribute()
        {
        }
    }
    #endregion SQLMandatoryFieldCommandListAttribute
}
