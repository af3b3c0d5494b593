/*
 * Holds a pair of names, a member name and an identifying name, set together by the constructor
 * and replaceable afterwards through plain properties.
 */
namespace Ox.SageMuranoConnector.Classes
{
    public class MappingEntityMember
    {
        #region Private instances

        string memberName;
        string identifName;
 
        #endregion

        #region Public properties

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

        #endregion

        #region Constructor

        /// <summary>
        /// Argument order matters: the first parameter fills MemberName and the second, named Name,
        /// fills IdentifName.
        /// </summary>
        public MappingEntityMember(string MemberName, string Name)
       {
           memberName = MemberName;
           identifName = Name;
       }
        #endregion
 }
}
