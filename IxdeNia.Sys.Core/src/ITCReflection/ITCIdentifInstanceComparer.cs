/*
 * Identity object whose hash, equality and ordering on Id go through comparer objects instead of
 * the key's own methods. The comparers come either from an IITCObjectComparer, which SetComparer
 * stores as both the equality comparer and the comparer, or from the id itself when it implements
 * both interfaces. On explicit dispose, leaveToDispose decides whether the equality comparer is
 * freed. Both references are cleared before the base dispose runs.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using System.Security.Permissions;

namespace IxdeNia.Sys.ITCReflection
{
    [Serializable]
    [XmlType(IncludeInSchema = false)]
    [System.Diagnostics.DebuggerDisplay("Id={Id};")]
    public class ITCIdentifInstanceComparer<Key, IT> : AbstractIdentifInstance<Key, IT>
        where IT : IITCIdInstance<Key, IT>
    {
        private IEqualityComparer<Key> _EqualityComparer;
        private IComparer<Key> _Comparer;
        /// <summary>
        /// When true, this instance owns the equality comparer and frees it in ExpliciteDispose;
        /// the two-argument public constructor passes true.
        /// </summary>
        private bool leaveToDispose;

        #region override IT_IdEntity
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void ExpliciteDispose()
        {
            try
            {
                // Only _EqualityComparer is freed. When SetComparer filled both fields, _Comparer
                // is the same object, so it is not freed twice.
                if (leaveToDispose)
                    _ClassUtils.FreeObject(_EqualityComparer);

                this._EqualityComparer = null;
                this._Comparer = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #endregion override IT_IdEntity

        protected IEqualityComparer<Key> EqualityComparer
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return this._EqualityComparer; }
        }

        protected IComparer<Key> Comparer
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return this._Comparer; }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal void SetComparer(IITCObjectComparer<Key> objectComparer, bool leaveToDispose)
        {
            _EqualityComparer = objectComparer;
            _Comparer = objectComparer;
            this.leaveToDispose = leaveToDispose;
        }

        /// <summary>
        /// Leaves both comparers null, so SetComparer must run before hash, equality or comparison
        /// is used; otherwise the Do overrides dereference null.
        /// </summary>
        internal ITCIdentifInstanceComparer()
        {
        }

        public ITCIdentifInstanceComparer(Key id, IITCObjectComparer<Key> objectComparer)
            : this(id, objectComparer, true)
        {
        }

        public ITCIdentifInstanceComparer(Key id, IITCObjectComparer<Key> objectComparer, bool leaveToDispose)
            : base(id)
        {
            if (objectComparer == null)
                throw new ITCArgNullException("objectComparer");

            SetComparer(objectComparer, leaveToDispose);
        }

        /// <summary>
        /// The id acts as its own comparer, so it must implement both IEqualityComparer&lt;Key&gt;
        /// and IComparer&lt;Key&gt;. The equality interface is checked first.
        /// </summary>
        public ITCIdentifInstanceComparer(Key id)
            : base(id)
        {

            if (!(id is IEqualityComparer<Key>))
                throw new ITCInstanceComparerInvalidTypeException("id not implemente IEqualityComparer<" + typeof(Key).FullName + ">)");

            this._EqualityComparer = id as IEqualityComparer<Key>;

            if (!(id is IComparer<Key>))
                throw new ITCInstanceComparerInvalidTypeException("id not implemente IComparer<" + typeof(Key).FullName + ">)");

            this._Comparer = id as IComparer<Key>;
        }

        #region ITCObject

        protected sealed override int DoGetHashCode()
        {
            return _EqualityComparer.GetHashCode(this.Id);
        }

        protected sealed override string DoToString()
        {
            return Id.ToString();
        }

        protected sealed override bool DoEquals(Key other)
        {
            return _EqualityComparer.Equals(Id, other);
        }

        protected sealed override int DoCompareTo(Key other)
        {
            return _Comparer.Compare(Id, other);
        }

        #endregion ITCObject
    }
}
