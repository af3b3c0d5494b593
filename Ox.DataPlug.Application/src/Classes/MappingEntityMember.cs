/*
 * Pairs a member name with an identifying name. Ordering compares only the identifying names, so
 * sorting a list of members arranges them by that name.
 */
using System;

namespace Ox.DataPlug.Application.Classes
{
    /// <summary>
    /// Member of a mapped entity, sorted by its identifying name.
    /// </summary>
    public class MappingEntityMember : IComparable
    {
        private string memberName;
        private string identifName;

        public string IdentifName
        {
            get { return identifName; }
            set { identifName = value; }
        }

        public string MemberName
        {
            get { return memberName; }
            set { memberName = value; }
        }

        public MappingEntityMember(string MemberName, string Name)
        {
            memberName = MemberName;
            identifName = Name;
        }

        public int CompareTo(object obj)
        {
            // An argument that is null or not a MappingEntityMember throws ArgumentException; a
            // null identifName on this instance throws NullReferenceException.
            MappingEntityMember other = obj as MappingEntityMember;
            if (other != null)
            {
                // Uses String.CompareTo, which compares by the current culture.
                return identifName.CompareTo(other.identifName);
            }
            throw new ArgumentException();
        }
    }
}
