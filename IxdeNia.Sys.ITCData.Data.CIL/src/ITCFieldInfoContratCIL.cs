/*
 * Describes a contract member that is a field. The generic data carried by
 * ITCMemberItemInfoContratCIL is read back here as a FieldInfo. Emitting the assignment and
 * checking accessibility are both handed off to shared utility classes.
 */
#region

using System.Reflection;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

#endregion
namespace IxdeNia.Sys.ITCData.Data.CIL
{

    public sealed class ITCFieldInfoContratCIL : ITCMemberItemInfoContratCIL
    {
        #region Property
        /// <summary>
        /// Casts the member held by the base class to FieldInfo, so any code that reads it assumes
        /// the member is a field.
        /// </summary>
        public FieldInfo FieldContratDataMember
        {
            get
            {
                return (FieldInfo)ContratDataMember;
            }
        }

        /// <summary>
        /// Reports the field's declared type as the member's data type.
        /// </summary>
        public override System.Type TypeDataMember
        {
            get { return FieldContratDataMember.FieldType; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Builds the member from the map item alone, leaving the base class to work out the
        /// contract member.
        /// </summary>
        internal ITCFieldInfoContratCIL(IITCMapChamp in_MapChamp, ITCTypeInfoContratCIL in_Owner)
            : base(in_MapChamp, in_Owner)
        {

        }
        /// <summary>
        /// Used when a contract attribute points the map item at a specific field of an explicitly
        /// chosen contract type.
        /// </summary>
        internal ITCFieldInfoContratCIL(System.Type in_ContratDataCIL, IITCMapChamp in_MapChamp, FieldInfo in_ContratDataMemberCIL, ITCTypeInfoContratCIL in_Owner)
            : base(in_ContratDataCIL, in_MapChamp, in_ContratDataMemberCIL, in_Owner)
        {

        } 
        #endregion

        /// <summary>
        /// Emits, into the context's IL generator, the instructions that store a value into this
        /// field.
        /// </summary>
        internal override void Emit_SetValue(IITCContextCIL in_ContextCIL)
        {
            ITCInternalBuilderCILUtils.EmitSetValue_Field(in_ContextCIL.GenerateurIL, FieldContratDataMember);
        }

        /// <summary>
        /// Checks the field's accessibility before any IL is produced for it.
        /// </summary>
        protected internal override void CheckAccessibilite_MemberInfo()
        {
            ITCCheckCIL.CheckAccessibilite_Field(FieldContratDataMember);
        }

    }
}
