/*
 * Declares an attribute that names, for a mapped class, the manager type to use for its
 * transactional context, together with the exceptions raised when that type is rejected. The
 * constructor runs CheckManager before storing the type, so a rejected type yields no attribute
 * instance. Attributes are built when reflection reads them, so the exception surfaces at that
 * read. At most one such attribute is allowed per class, and subclasses do not inherit it.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    #region Classe d'exception TypeManagerContexteTransactionnelException

    /// <summary>
    /// Both specific exceptions derive from TypeManagerContexteTransactionnelException, which
    /// derives from ITCException. A single catch of that base therefore handles a null type and a
    /// wrong implementation alike.
    /// </summary>
    [global::System.Serializable]
    public class TypeManagerContexteTransactionnelImplementationException : TypeManagerContexteTransactionnelException
    {
        public TypeManagerContexteTransactionnelImplementationException() { }
        public TypeManagerContexteTransactionnelImplementationException(string message) : base(message) { }
        public TypeManagerContexteTransactionnelImplementationException(string message, System.Exception inner) : base(message, inner) { }
        protected TypeManagerContexteTransactionnelImplementationException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    [global::System.Serializable]
    public class TypeManagerContexteTransactionnelNullException : TypeManagerContexteTransactionnelException
    {
        public TypeManagerContexteTransactionnelNullException() { }
        public TypeManagerContexteTransactionnelNullException(string message) : base(message) { }
        public TypeManagerContexteTransactionnelNullException(string message, System.Exception inner) : base(message, inner) { }
        protected TypeManagerContexteTransactionnelNullException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    [global::System.Serializable]
    public class TypeManagerContexteTransactionnelException : ITCException
    {
        public TypeManagerContexteTransactionnelException() { }
        public TypeManagerContexteTransactionnelException(string message) : base(message) { }
        public TypeManagerContexteTransactionnelException(string message, System.Exception inner) : base(message, inner) { }
        protected TypeManagerContexteTransactionnelException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    #endregion

	/// <summary>
	/// Classe pouvant contenir des attributs personnalisés pour GMAP
	/// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false , Inherited= false)]
    public sealed class ManagerContexteTransactionnelAttribute : ITCBaseAttribute
    {
		/// <summary>
		/// Interface name handed to ClassUtils.CheckInterface and quoted in the implementation
		/// error message. It is private and only the static constructor writes it.
		/// </summary>
		private static string interfaceValide;
		private System.Type managerContexteTransactionnel;

        static ManagerContexteTransactionnelAttribute()
        {
            ManagerContexteTransactionnelAttribute.interfaceValide = null;
        }


        public System.Type ManagerContexteTransactionnel
        {
            get
            {
                return this.managerContexteTransactionnel;
            }
        }


        /// <summary>
        /// A null type is rejected first with TypeManagerContexteTransactionnelNullException. After
        /// that, if ClassUtils.CheckInterface returns false for the stored field and
        /// interfaceValide, TypeManagerContexteTransactionnelImplementationException is raised.
        /// </summary>
        private void CheckManager(System.Type in_Type)
        {
            if (in_Type == null)
            {
                throw new TypeManagerContexteTransactionnelNullException("Le type du manager est à null");
            }

            if (!ClassUtils.CheckInterface(this.managerContexteTransactionnel, ManagerContexteTransactionnelAttribute.interfaceValide, false))
            {
                throw new TypeManagerContexteTransactionnelImplementationException("Le manager doit implémenter l'interface : " + ManagerContexteTransactionnelAttribute.interfaceValide);
            }
        }

        /// <summary>
        /// The field is assigned only after CheckManager returns, so an instance whose constructor
        /// completed always has a non-null ManagerContexteTransactionnel.
        /// </summary>
        public ManagerContexteTransactionnelAttribute(System.Type in_ManagerContexteTransactionnel)
        {
            
            CheckManager(in_ManagerContexteTransactionnel);
            this.managerContexteTransactionnel = in_ManagerContexteTransactionnel;
            
        }



    }
}
