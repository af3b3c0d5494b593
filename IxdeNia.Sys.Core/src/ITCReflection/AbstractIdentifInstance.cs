using System;
using System.Xml.Serialization;
using System.ComponentModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCReflection
{
    /// <summary>
    /// Base for objects whose identity is the Key. Equality, ordering, hashing and ToString follow
    /// the Id once it has been set through SetId, and fall back to the base behaviour before that.
    /// </summary>
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    [SoapType(IncludeInSchema = false)]
    [System.Diagnostics.DebuggerDisplay("Id={Id};")]
    public abstract class AbstractIdentifInstance<Key, IT> : ITCMarshalByRefObject, IITCIdInstance<Key, IT>, IITCIdInstance
        where IT : IITCIdInstance<Key, IT>
    {
        private Key id;
        /// <summary>
        /// Set only by SetId. The Key constructor assigns id directly and leaves this false, so
        /// those instances still report IdDefined false and use the base string; their hash follows the Id.
        /// </summary>
        private bool _IsSetValue;

        private bool _IsCtorKey;

        #region Public Static Method

        /// <summary>
        /// Donne l'indication de SetId sur l'instance Instance
        /// </summary>
        /// <param name="instance">Instance to vérifier l'initialisation de l'Id</param>
        /// <returns>si Id n'est pas initialisé alors retour false sinon true</returns>
        public static bool IdIsDefined(object instance)
        {
            IITCIdInstance obj = instance as IITCIdInstance;
            if (obj != null)
                return obj.IdDefined;
            return false;
        }

        #endregion

        #region Virtual Method

        /// <summary>
        /// Donne la possibilité à une sous-classe d'etendre le traitement Equals avec les instances non
        /// supporté par ITCIdentifInstance
        /// </summary>
        protected virtual bool ExtendEquals(object obj)
        {
            throw new ITCNotImplementedException("ExtendEquals");
        }

        /// <summary>
        /// Donne la possibilité à une sous-classes d"étendre CompareTo avec les instances non
        /// supporté par ITCIdentifInstance
        /// </summary>
        /// <exception cref="ITCNotImplementedException">Si appel de la méthodes non implementé par le dévelloppeur</exception>
        protected virtual int ExtendCompareTo(object obj)
        {
            throw new ITCNotImplementedException("ExtendCompareTo");
        }

        /// <summary>
        /// Donne la possibilité à une sous-classes de spécifier les type supporté par ExtendEquals et ExtendCompareTo
        /// </summary>
        /// <param name="obj">object à tester le support des ExtendEquals et ExtendCompareTo</param>
        /// <returns>Si supporte la methodes ExtendEquals(object obj) et ExtendCompareTo(object obj) return true sinon 
        /// return false</returns>
        protected virtual bool ExtendSupportedType(object obj)
        {
            return false;
        }

        protected virtual void DoExpliciteDispose(ref Key id)
        {
            id = default(Key);
        }

        #endregion Virtual Method

        #region Propected Method

        /// <summary>
        /// Sealed so that a subclass can only hook in through DoExpliciteDispose. The base cleanup
        /// runs even if that hook throws.
        /// </summary>
        protected sealed override void FinalizeDispose(bool isExpliciteDispose)
        {
            try
            {
                if (isExpliciteDispose)
                    DoExpliciteDispose(ref id);
            }
            finally
            {
                base.FinalizeDispose(isExpliciteDispose);
            }
        }

        protected abstract int DoGetHashCode();

        protected abstract string DoToString();

        /// <summary>
        /// The Id can be assigned only once. A second call throws, which keeps the hash code stable
        /// while the instance is held in a hash container.
        /// </summary>
        protected virtual void SetId(Key id)
        {
            if (!(_IsSetValue))
            {
                this.id = id;
                _IsSetValue = true;
            }
            else
                throw new ITCSetIdentifInstanceException("id is already initialized!");
        }


        #endregion Protected Method

        protected AbstractIdentifInstance()
        {
        }

        protected AbstractIdentifInstance(Key uid)
        {
            // For a value-type Key this test is always false, so only reference keys are rejected.
            if (uid == null)
                throw new ITCArgNullException("uid");

            this.id = uid;
            _IsCtorKey = true;
        }

        #region Override
        /// <summary>
        /// Serves as a hash function for a particular type. <b><see cref="ITCMarshalByRefObject.GetHashCode"/>GetHashCode</b>
        /// is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <remarks>
        ///	 <para> You should override <b><see cref="ITCMarshalByRefObject.GetHashCode"/>GetHashCode</b>
        ///	 or one of his children. The instance of <b>ITCMarshalByRefObject</b>, <see cref="AbstractIdentifInstance{Key,IT}"/>,
        ///	 <see cref="ITCIdGuid{IT}"/> never return a specific value for his hash code. If your class inherits of these class
        ///	 or one of these children, you should call the <b>GetHashCode</b> sub-class.
        ///	 </para>
        /// </remarks>
        /// <returns>A hash code for the current <see cref="ITCMarshalByRefObject"/>.</returns>
        public sealed override int GetHashCode()
        {
            
            // The hash depends on whether the Id has been set, so an instance must not be placed
            // in a hashed collection before SetId and then looked up after it.
            if (_IsSetValue || _IsCtorKey)
                return DoGetHashCode();
            else
                return base.GetHashCode();
        }

        /// <summary>Gets a string representation of the information about the 
        /// current instance of a <see cref="ITCMarshalByRefObject" />. 
        /// </summary>
        /// <returns>
        /// A string that contains entries for the current instance of a <see cref="ITCMarshalByRefObject" />.
        /// </returns>
        /// <remarks>
        ///	 <para> You should override <b><see cref="ITCMarshalByRefObject.ToString"/>ToString</b>
        ///	 or one of his children. The instance of <b>ITCMarshalByRefObject</b>, <see cref="AbstractIdentifInstance{Key,IT}"/>,
        ///	 <see cref="ITCIdGuid{IT}"/> never return a specific value for his generation of string. If your class inherits of these class
        ///	 or one of these children, you should call the <b>ToString</b> sub-class.
        ///	 </para>
        /// </remarks>
        public sealed override string ToString()
        {
            if (_IsSetValue)
                return DoToString();
            else
                return base.ToString();
        }

        /// <summary>
        /// Compares this instance of ITCIdentifInstance for <see cref="System.Guid"/> with a object specifique, and returns an indication of whether this 
        /// this instance of ITCIdentifInstance for <see cref="System.Guid"/> is less than, equal to, or greater than a object specifique.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>If this instance precedes object in the sort order, the return value is a negative integer; if it occurs in the same position 
        /// as object, the return value is zero; and if it follows object, the return value is a positive integer.</returns>
        public int CompareTo(object obj)
        {
            // A raw Key compares directly. Another identity instance compares by its Id. Anything
            // else must be accepted by ExtendSupportedType, or the call throws.
            if (obj == null)
                return 1;
            if (obj is Key)
                return DoCompareTo((Key)obj);
            // This calls the CompareTo(IT) overload, not this method again, so there is no
            // recursion.
            if (obj is IT)
                return CompareTo((IT)obj);
            if (ExtendSupportedType(obj))
                return ExtendCompareTo(obj);

            throw new ITCArgumentException("obj not implemented (" + obj.GetType().FullName + ") : " + typeof(IT).FullName + " And " + typeof(Key).FullName);
        }

        /// <summary>
        /// Compares this instance of ITCIdentifInstance for <see cref="System.Guid"/> with a System.Guid, and returns an indication of whether this 
        /// this instance of ITCIdentifInstance for <see cref="System.Guid"/> is less than, equal to, or greater than a System.String.
        /// </summary>
        /// <param name="obj">The System.Object to compare.</param>
        /// <returns>If this instance precedes Object in the sort order, the return value is a negative integer; if it occurs in the same position 
        /// as Object, the return value is zero; and if it follows Object, the return value is a positive integer.</returns>
        public int CompareTo(IT other)
        {
            if (other == null)
                return 1;

            return DoCompareTo(other.Id);
        }

        protected abstract bool DoEquals(Key other);

        protected abstract int DoCompareTo(Key other);

        public bool Equals(IT other)
        {
            if (other == null)
                return false;

            // Reference equality wins first, so an instance equals itself even before its Id is
            // set.
            if (base.Equals(other))
                return true;

            return DoEquals(other.Id);
        }

        /// <summary>
        /// Determines whether the System.Object specifique is equal to the current System.Object.
        /// </summary>
        /// <param name="obj">The object to test</param>
        /// <remarks>
        ///	 <para>1- You should override <b>Equals</b> in your sub-class with calling obviously
        /// <code>
        /// base.Equals(other);
        /// </code>
        ///	 to keep a compatibility with the other sub-class ITCIdentifInstance.<br/>
        /// </para>
        ///	 2-
        ///	 <para>You should override <b>Equals</b> or one of his children. The instance of <see cref="AbstractIdentifInstance{Key,IT}"/>,
        ///	 <see cref="ITCIdGuid{IT}"/> never return a specific value for his equals to an object, the return of the method <b>Equals</b>
        ///	 dependes the precision of the method <see cref="System.Object.Equals(object)"/>.
        ///	 If your class inherits of these classes or one of these children,
        ///	 you should call the method<see cref="System.Object.Equals(object)"/> of sub-class.
        ///	 </para>
        /// </remarks>
        /// <returns>true if the System.Object passed is an instance of ITCIdentifInstance and equals the value of "other" parameter; otherwise, false.</returns>
        public override sealed bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (base.Equals(obj))
                return true;

            if (obj is Key)
                return DoEquals((Key)obj);

            if (obj is IT)
                return Equals((IT)obj);

            // ExtendEquals is called only after ExtendSupportedType accepts the object, which
            // keeps its default that throws out of reach.
            return (ExtendSupportedType(obj) && ExtendEquals(obj));

        }

        #endregion Override

        #region IITCIdentifInstance<Key,IT> Membres

        [Browsable(false)]
        public Key Id
        {
            get { return id; }
        }
        #endregion

        #region IITCIdentifInstance Membres
        bool IITCIdInstance.IdDefined
        {
            get { return this._IsSetValue; }
        }

        object IITCIdInstance.Id
        {
            get { return id; }
        }

        #endregion
    }
}
