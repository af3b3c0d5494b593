/*
 * A Guid-identified command id that also carries a menu-group Guid and optional attribute
 * metadata. The public constructors reject an empty Guid, while the internal EmptyCommandId
 * factories set an empty id directly on a bare instance. Hashing, text, equality and ordering all
 * go through the Guid. A string is also accepted for comparison and is parsed as a Guid first.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    using System;
    using IxdeNia.Sys.Utils;
    using IxdeNia.Sys.ITCReflection;

    [Serializable]
    public class OxCommandId : AbstractIdentifInstance<Guid, IOxCommandId>, IOxCommandId
    {
        /// <summary>
        /// Menu group this command belongs to; Guid.Empty when none is given.
        /// </summary>
        private System.Guid menuGroup;
        private System.Reflection.ICustomAttributeProvider _MetaData;

        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
        }

        /// <summary>
        /// Builds an empty command id with an empty menu group; only the metadata is kept.
        /// </summary>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, MemberAccess = true)]
        internal static IOxCommandId EmptyCommandId(System.Reflection.ICustomAttributeProvider metaData)
        {
            return EmptyCommandId(Guid.Empty, metaData);
        }

        /// <summary>
        /// Avoids the public constructor's empty-id check by calling SetId(Guid.Empty) on a bare
        /// instance.
        /// </summary>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, MemberAccess = true)]
        internal static IOxCommandId EmptyCommandId(Guid menuGroup, System.Reflection.ICustomAttributeProvider metaData)
        {
            OxCommandId result = new OxCommandId();
            result.SetId(Guid.Empty);
            result.menuGroup = menuGroup;
            result._MetaData = metaData;
            return result;
        }

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, MemberAccess = true)]
        protected OxCommandId()
        {
        }

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, MemberAccess = true)]
        public OxCommandId(Guid uid)
            : this(uid, Guid.Empty, null)
        {
        }

        /// <summary>
        /// The menu group is stored before the id is checked, but a Guid.Empty uid throws
        /// OxInvalidCommandIdException and no instance is returned.
        /// </summary>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, MemberAccess = true)]
        public OxCommandId(Guid uid, Guid menuGroup, System.Reflection.ICustomAttributeProvider metaData)
            : base(uid)
        {
            this.menuGroup = menuGroup;
            if (uid == Guid.Empty)
                throw new OxInvalidCommandIdException("uid is empty");
            _MetaData = metaData;
        }

        /// <summary>
        /// Strings are accepted alongside Guids so callers can compare against text ids.
        /// </summary>
        protected override bool ExtendSupportedType(object obj)
        {
            return obj.GetType() == typeof(string);
        }

        /// <summary>
        /// A non-Guid argument is cast to string and parsed; text that is not a valid Guid makes
        /// the Guid constructor throw.
        /// </summary>
        protected override int ExtendCompareTo(object obj)
        {
            if (obj is Guid)
                return Id.CompareTo(obj);
            else
                return Id.CompareTo(new Guid((string)obj));

        }

        /// <summary>
        /// Same parsing as comparison, so an id equals both its Guid and that Guid's string form.
        /// </summary>
        protected override bool ExtendEquals(object obj)
        {
            if (obj is Guid)
                return Id.Equals(obj);
            else
                return Id.Equals(new System.Guid((string)obj));
        }

        public Guid MenuGroup
        {
            get
            {
                return menuGroup;
            }
        }

        protected sealed override int DoGetHashCode()
        {
            return Id.GetHashCode();
        }

        protected sealed override string DoToString()
        {
            return Id.ToString();
        }

        protected sealed override bool DoEquals(Guid other)
        {
            return Id.Equals(other);
        }

        protected sealed override int DoCompareTo(Guid other)
        {
            return Id.CompareTo(other);
        }

        public System.Reflection.ICustomAttributeProvider MetaData
        {
            get
            {
                return _MetaData;
            }
        }
    }
}
