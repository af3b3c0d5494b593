/*
 * Gives identity objects a Guid key that is fixed once, from a type's GUID, from a parsed string
 * or from a given Guid. The sealed overrides send hashing, text, equality and ordering straight to
 * Guid's own methods. The string and type constructors go through SetId, so IdDefined turns true
 * and ToString prints the Guid. The Guid constructor goes through the base Key constructor, which
 * leaves IdDefined false and ToString on the base text.
 */
using System;
using System.Xml.Serialization;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCReflection
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Id={Id};")]
    public abstract class AbstractIdGuid<IT> : AbstractIdentifInstance<System.Guid, IT>, IITCIdGuid<IT>
        where IT : IITCIdGuid<IT>
    {
        private const string STR_UidNotDefined = "uid not defined!";
        private const string STR_Type = "type";

        #region IITCIdGuid

        public AbstractIdGuid()
        {
            SetId(_StandardAttributeUtils.GetGuid(this.GetType()));
        }

        protected AbstractIdGuid(System.Type type)
        {
            if (type == null)
                throw new ITCArgNullException(STR_Type);
            SetId(type.GUID);
        }

        protected AbstractIdGuid(string uid)
        {
            // Null or empty text is rejected here. Any other text not in Guid format fails in the
            // Guid constructor with FormatException.
            if ((uid == null) || (uid.Length == 0))
                throw new ITCArgumentException(STR_UidNotDefined);

            SetId(new System.Guid(uid));
        }

        protected AbstractIdGuid(System.Guid uid):base(uid)
        {
        }

        #endregion

        #region overrides AbstractIdentifInstance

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

        #endregion overrides AbstractIdentifInstance
    }
}
