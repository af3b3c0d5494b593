using System;

namespace Ox.ExcelConnector.Classes
{
    /// <summary>
    /// Represent the members identified for mapping.
    /// </summary>
    public class MappingEntityMember : IComparable
    {
        //Attributs
        private string memberName;
        private string identifName;

        /// <summary>
        /// The name of the identified members.
        /// </summary>
        public string IdentifName
        {
            get { return identifName; }

            set { identifName = value; }
        }

        /// <summary>
        /// Name of the source members.
        /// </summary>
        public string MemberName
        {
            get { return memberName; }

            set { memberName = value; }
        }

        /// <summary>
        /// MappingEntityMember constructor MemberName and Name are required.
        /// </summary>
        /// <param name="MemberName">Name of the member of the source entity.</param>
        /// <param name="Name">Name which is used for mapping.</param>
        public MappingEntityMember(string MemberName, string Name)
        {
            memberName = MemberName;
            identifName = Name;
        }

        #region IComparable Members

        /// <summary>
        /// Entries sort by IdentifName only, so two members with equal names compare as equal
        /// whatever their MemberName is.
        /// </summary>
        public int CompareTo(object obj)
        {
            MappingEntityMember obm = obj as MappingEntityMember;
            // A null or foreign object throws ArgumentException. A null identifName on this
            // instance throws NullReferenceException.
            if (obm is MappingEntityMember) return identifName.CompareTo(obm.identifName);
            else throw new ArgumentException();
        }
        #endregion
    }
}
