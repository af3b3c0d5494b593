/*
 * Describes one mapped member of a contract type, either a property setter or a method that takes
 * the value, and emits the IL that copies one named column from a data reader or data row into it.
 * The abstract member class holds the map field, the reflected members and the owning type info,
 * and runs its accessibility checks in DoFinalise. Its EmitCodeIL pushes the cast target and the
 * column value, converts the value with a pushed default where the type has one, and leaves the
 * store to the subclass. The context classes supply the dynamic method being built, the interface
 * method it implements and the getter used to read a column.
 */
using System;
using System.Reflection;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Caching pour réduire le temps de génération des objets ILCIL
    /// </summary>
    public abstract class ITCMemberItemInfoContratCIL : ITCMemberInfoContratCIL
    {
        /// <summary>
        /// Représente un Champ ou une methode d'un object
        /// </summary>
        /// <param name="in_MapChamp">Champ mapé pour un objet</param>
        protected internal ITCMemberItemInfoContratCIL(IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp in_MapChamp, ITCTypeInfoContratCIL in_Owner)
            :base(in_MapChamp.Owner.MapType)
        {
            // Passes the map field's own member as the contract member, so both are the same
            // object and IsMapContratDataMember ends up false. The contract type is the mapped
            // type of the map field's owner.
            Init(in_MapChamp, in_MapChamp.MemberInfo, in_Owner);
        }

        protected internal ITCMemberItemInfoContratCIL(Type in_ContratDataCIL, IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp in_MapChamp, MemberInfo in_ContratDataMemberCIL, ITCTypeInfoContratCIL in_Owner)
            :base(in_ContratDataCIL)
        {
            // Used when the contract member and its declaring type are given separately, so the
            // contract member may be a different MemberInfo from the mapped one.
            Init(in_MapChamp, in_ContratDataMemberCIL, in_Owner);
        }

        private bool _IsMapContratDataMember;
        /// <summary>
        /// Détermine si le contrat est identique à l'objet mappé
        /// </summary>
        /// <value>True : Le contrat est indentique à l'objet mappé</value>
        public bool IsMapContratDataMember
        {
            get { return _IsMapContratDataMember; }
        }

        private bool _IsMapOwnerContratData;
        /// <summary>
        /// True when the owner's contract type is not this member's contract type. DoFinalise then
        /// adds a type-level accessibility check on the contract member.
        /// </summary>
        public bool IsMapOwnerContratData
        {
            get { return _IsMapOwnerContratData; }
        }

        /// <summary>
        /// Runs after the base constructor, so ContratDataCIL can already be read when it is
        /// compared with the owner's. The mapped member always comes from the map field, whatever
        /// contract member was passed.
        /// </summary>
        private void Init(IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp in_MapChamp, MemberInfo in_ContratDataMemberCIL, ITCTypeInfoContratCIL in_Owner)
        {
            _Owner = in_Owner;
            _MapChamp = in_MapChamp;

            _MemberItemInfo = in_MapChamp.MemberInfo;
            _ContratDataMember = in_ContratDataMemberCIL;

            // Compares Type objects by reference. For example, owner contract A with member
            // contract A gives false, while A with B gives true.
            _IsMapOwnerContratData =  _Owner.ContratDataCIL != this.ContratDataCIL;
            // Set to true only when the contract member is a different MemberInfo from the mapped
            // one; the first constructor never produces that.
            _IsMapContratDataMember = !(_MemberItemInfo == in_ContratDataMemberCIL);
            
        }

        /// <summary>
        /// This is the type the column value is converted to. EmitCodeIL chooses the cast method
        /// and the pushed default from it.
        /// </summary>
        public abstract Type TypeDataMember
        {
            get;
        }

        private ITCTypeInfoContratCIL _Owner;
        public ITCTypeInfoContratCIL Owner
        {
            get { return _Owner; }
        }

        private MemberInfo _ContratDataMember;
        public MemberInfo ContratDataMember
        {
            get { return _ContratDataMember; }
        }

        private MemberInfo _MemberItemInfo;
        public MemberInfo MemberItemInfo
        {
            get { return _MemberItemInfo; }
        }

        private IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp _MapChamp;
        public IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp MapChamp
        {
            get { return _MapChamp; }
        }

        /// <summary>
        /// The loads show that argument 1 is the target object and argument 2 the reader or row.
        /// For each member the sequence is: cast target, column value read by name, optional
        /// default, cast call, store. This leaves the target beneath the converted value, the two
        /// operands the subclass's store consumes.
        /// </summary>
        internal override void EmitCodeIL(IITCContextCIL in_ContextCIL)
        {
            in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
            // If the object is not of the contract type, the generated method throws
            // InvalidCastException when it runs.
            in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Castclass, this.ContratDataCIL);
            in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldarg_2);
            // The column is looked up by the map field's Name, not by the member's name, and read
            // through the context's GetItemData.
            in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldstr, MapChamp.Name);
            in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Callvirt, in_ContextCIL.GetItemData);

            // For a Nullable<T> member, the default comes from a static field chosen for T's kind.
            // When no such field exists, the cast is called without a default.
            if (IxdeNia.Sys.Utils.ReflexionUtils.IsNullableType(this.TypeDataMember))
            {
                System.Reflection.FieldInfo notDef;
                //Recupère le type sans le type Nullable
                IxdeNia.Sys.Utils.Classes.ITCTypeDotNet testType = IxdeNia.Sys.Utils.TypeUtils.TypeToEnumType(IxdeNia.Sys.Utils.ReflexionUtils.GetUnderlyingType(this.TypeDataMember));
                notDef = ITCReflexionInfoCIL.GetDefaultValue(testType);
                
                // The boolean given to DBUtilsCastOfT tracks whether a default was pushed. It is
                // false here and true in the branch that loads notDef.
                if (notDef == null)
                    in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, false));
                else
                {
                    in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldsfld, notDef);
                    in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, true));
                }
            }
            else
            {
                // Each branch pushes a default of the member's own type before calling the cast
                // with a default. Integer types share the constant 0, strings push null,
                // Double and Single push 0 at their own width, and TimeSpan and DateTime load
                // their MinValue fields.
                switch (IxdeNia.Sys.Utils.TypeUtils.TypeToEnumType(this.TypeDataMember))
                {
                    // Bool, Byte, Char and the 16- and 32-bit integers are all int32 on the CIL
                    // evaluation stack, so one Ldc_I4_0 serves every one of these cases.
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_Bool:
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_Byte:
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_Char:
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_I16:
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_U16:
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_I32:
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_U32:
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldc_I4_0);
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, true));
                        break;

                    // The 64-bit default is the 32-bit 0 widened.
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_I64:
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_U64:
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldc_I4_0);
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Conv_I8);
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, true));
                        break;

                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_String:
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldnull);
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, true));
                        break;

                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_Double:
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldc_R8, (double)0);
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, true));
                        break;

                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_Single:
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldc_R4, (float)0);
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, true));
                        break;

                    // Nothing is pushed for Decimal and Object, so the flag is false. Every kind
                    // not listed takes the same path in the default branch.
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_Decimal:
                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_Object:
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, false));
                        break;

                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_TimeStamp:
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldsfld, ITCReflexionInfoCIL.TimeSpanMinValue());
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, true));
                        break;

                    case IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_DateTime:
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Ldsfld, ITCReflexionInfoCIL.DateTimeMinValue());
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, true));
                        break;

                    default:
                        in_ContextCIL.GenerateurIL.Emit(System.Reflection.Emit.OpCodes.Call, in_ContextCIL.DBUtilsCastOfT(this.TypeDataMember, false));
                        break;
                }
            }

            // Emitted last, once the target and the converted value are on the stack in that
            // order.
            Emit_SetValue(in_ContextCIL);

        }

        /// <summary>
        /// The override must consume the target below the value and emit the store into the
        /// contract member.
        /// </summary>
        internal abstract void Emit_SetValue(IITCContextCIL in_ContextCIL);

        /// <summary>
        /// For a method member, CheckAccessibilite_MemberInfo is where the parameter type is
        /// recorded. TypeDataMember stays null until DoFinalise has run, so EmitCodeIL must come
        /// after it. Member checks run before the cast and member-type checks, which receive this
        /// object.
        /// </summary>
        protected internal sealed override void DoFinalise()
        {
            //Check si Owner.ContratCIL!= Owner.ContratMapCIL
            if(IsMapOwnerContratData)
                ITCCheckCIL.CheckAccessibilite_TypeDefautContrat(_ContratDataMember, this.ContratDataCIL);

            //Il faut vérifier l'accessibilité de MemberInfo ContratDataMemberCIL
            CheckAccessibilite_MemberInfo();

            //Verif le cast
            ITCCheckCIL.CheckContratCIL_ContratCast(this);

            //Vérif le type de la variable dans le contrat
            ITCCheckCIL.CheckAccessibilite_CastMemberType(this);


            // The final check receives the owner type info together with the contract member
            // rather than this object.
            ITCCheckCIL.CheckAccessibilite_AutorisationContratDataCIL(this.Owner, this._ContratDataMember);
        }

        /// <summary>
        /// Each subclass checks its own kind of member. The method version also records the
        /// parameter type that TypeDataMember returns.
        /// </summary>
        protected internal abstract void CheckAccessibilite_MemberInfo();
    }

    public sealed class ITCMethodInfoContratCIL : ITCMemberItemInfoContratCIL
    {

        /// <summary>
        /// The cast throws InvalidCastException if the contract member is not a MethodInfo.
        /// </summary>
        public MethodInfo MethodeContratDataMember
        {
            get { return (System.Reflection.MethodInfo)this.ContratDataMember; }
        }

        internal ITCMethodInfoContratCIL(IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp in_MapChamp, ITCTypeInfoContratCIL in_Owner)
            :base(in_MapChamp, in_Owner)
        {
        }

        internal ITCMethodInfoContratCIL(Type in_ContratDataCIL, IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp in_MapChamp, MethodInfo in_ContratDataMemberCIL, ITCTypeInfoContratCIL in_Owner)
            :base(in_ContratDataCIL, in_MapChamp, in_ContratDataMemberCIL, in_Owner)
        {
        }

        /// <summary>
        /// Assigned only in CheckAccessibilite_MemberInfo, so it is null before DoFinalise.
        /// </summary>
        private Type _ParametreType;
        public override Type TypeDataMember
        {
            get { return _ParametreType; }
        }
        protected internal override void CheckAccessibilite_MemberInfo()
        {
            ITCCheckCIL.CheckAccessibilite_Method(this.MethodeContratDataMember);
            ITCCheckCIL.CheckAccessibilite_SignatureMethod(this);

            // Only the first parameter is read, after both checks above. A method with an empty
            // parameter list would throw IndexOutOfRangeException at the index.
            _ParametreType = this.MethodeContratDataMember.GetParameters()[0].ParameterType;
        }

        internal override void Emit_SetValue(IITCContextCIL in_ContextCIL)
        {
            // Delegates the store instruction to the shared builder helper, giving it the
            // reflected method.
            IxdeNia.Sys.ITCData.Data.CIL.ITCInternalBuilderCILUtils.EmitSetValue_Methode(in_ContextCIL.GenerateurIL, this.MethodeContratDataMember);
        }
    }

    public sealed class ITCPropertyInfoContratCIL : ITCMemberItemInfoContratCIL
    {

        public PropertyInfo PropertyContratDataMember
        {
            get { return (System.Reflection.PropertyInfo)this.ContratDataMember; }
        }

        /// <summary>
        /// Représente un Champ ou une methode d'un object
        /// </summary>
        /// <param name="in_MapChamp">Champ mapé pour un objet</param>
        internal ITCPropertyInfoContratCIL(IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp in_MapChamp, ITCTypeInfoContratCIL in_Owner)
            :base(in_MapChamp, in_Owner)
        {
        }

        internal ITCPropertyInfoContratCIL(Type in_ContratDataCIL, IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCMapChamp in_MapChamp, PropertyInfo in_ContratDataMemberCIL, ITCTypeInfoContratCIL in_Owner)
            :base(in_ContratDataCIL, in_MapChamp, in_ContratDataMemberCIL, in_Owner)
        {            
        }

        /// <summary>
        /// Read straight from the property, so unlike the method version it is available before
        /// DoFinalise.
        /// </summary>
        public override Type TypeDataMember
        {
            get { return this.PropertyContratDataMember.PropertyType; }
        }

        internal override void Emit_SetValue(IITCContextCIL in_ContextCIL)
        {
            // Delegates the store to the shared builder helper, giving it the reflected property.
            IxdeNia.Sys.ITCData.Data.CIL.ITCInternalBuilderCILUtils.EmitSetValue_Property(in_ContextCIL.GenerateurIL, this.PropertyContratDataMember);
        }

        protected internal override void CheckAccessibilite_MemberInfo()
        {
            // For properties only the setter is checked, and the member type needs no recording.
            ITCCheckCIL.CheckAccessibilite_SetProperty(this.PropertyContratDataMember);
        }
    }

    /// <summary>
    /// Context for the method that fills an object from a data reader. Its GetItemData is the
    /// reader's by-name column access that EmitCodeIL calls with Callvirt.
    /// </summary>
    internal class SetDataReaderContextCIL : AbstractContextCIL
    {
        public SetDataReaderContextCIL(System.Reflection.Emit.TypeBuilder in_DynamiqueType)
            : base(in_DynamiqueType) { }

        protected override System.Reflection.Emit.MethodBuilder BuildMethode(System.Reflection.Emit.TypeBuilder in_DynamiqueType)
        {
            return ITCInternalBuilderCILUtils.BuildMethodeSetDataReader(in_DynamiqueType);
        }

        protected override System.Reflection.MethodInfo GetInfoMethodOverride()
        {
            return ITCReflexionInfoCIL.IITCSetDataSetDataDataReader();
        }

        /// <summary>
        /// Being a field initializer, it is set before the base constructor runs, so any call the
        /// base makes to GetItemData already sees it.
        /// </summary>
        System.Reflection.MethodInfo _GetItemDataRow = ITCReflexionInfoCIL.DataReaderGetItemNameCol();
        public override System.Reflection.MethodInfo GetItemData { get { return _GetItemDataRow; } }
    }

    /// <summary>
    /// Same pattern as the reader context, but built for a data row, and its GetItemData is the
    /// row's by-name column access.
    /// </summary>
    internal class SetDataRowContextCIL : AbstractContextCIL
    {
        public SetDataRowContextCIL(System.Reflection.Emit.TypeBuilder in_DynamiqueType) : base(in_DynamiqueType) { }

        protected override System.Reflection.Emit.MethodBuilder BuildMethode(System.Reflection.Emit.TypeBuilder in_DynamiqueType)
        {
            return ITCInternalBuilderCILUtils.BuildMethodeSetDataRow(in_DynamiqueType);
        }

        protected override System.Reflection.MethodInfo GetInfoMethodOverride()
        {
            return ITCReflexionInfoCIL.IITCSetDataSetDataDataRow();
        }

        System.Reflection.MethodInfo _GetItemDataRow = ITCReflexionInfoCIL.DataRowGetItemNameCol();
        public override System.Reflection.MethodInfo GetItemData { get { return _GetItemDataRow; } }
    }

    /// <summary>
    /// Keeps the reader's GetItemData and changes only the method built, the interface method it
    /// implements, and Fecth.
    /// </summary>
    internal class SetFecthDataReaderContextCIL : SetDataReaderContextCIL
    {
        public SetFecthDataReaderContextCIL(System.Reflection.Emit.TypeBuilder in_DynamiqueType) : base(in_DynamiqueType) { }
        protected override System.Reflection.Emit.MethodBuilder BuildMethode(System.Reflection.Emit.TypeBuilder in_DynamiqueType)
        {
            return ITCInternalBuilderCILUtils.BuildMethodeSetFetchDataReader(in_DynamiqueType);
        }

        protected override System.Reflection.MethodInfo GetInfoMethodOverride()
        {
            return ITCReflexionInfoCIL.IITCSetDataSetFecthDataDataReader();
        }

        /// <summary>
        /// Fixed to true for the fetch variants; the plain contexts keep whatever the base class
        /// returns.
        /// </summary>
        public override bool Fecth
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Keeps the row's GetItemData and changes only the method built, the interface method it
    /// implements, and Fecth.
    /// </summary>
    internal class SetFecthDataRowContextCIL : SetDataRowContextCIL
    {
        public SetFecthDataRowContextCIL(System.Reflection.Emit.TypeBuilder in_DynamiqueType) : base(in_DynamiqueType) { }

        protected override System.Reflection.Emit.MethodBuilder BuildMethode(System.Reflection.Emit.TypeBuilder in_DynamiqueType)
        {
            return ITCInternalBuilderCILUtils.BuildMethodeSetFetchDataRow(in_DynamiqueType);
        }

        protected override System.Reflection.MethodInfo GetInfoMethodOverride()
        {
            return ITCReflexionInfoCIL.IITCSetDataSetFetchDataDataRow();
        }

        public override bool Fecth
        {
            get { return true; }
        }
    }
}
