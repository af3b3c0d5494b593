/*
 * Wraps one map class together with its contract description, the generated type that implements
 * IITCSetData and a single instance of that type. The constructor resolves the generated type
 * first and then instantiates it, so the setter instance exists as soon as the object is built.
 * The contract description is loaded on demand through ContratDataCIL. NewInstanceMetier hands
 * object creation to the callback supplied by the caller and releases the argument object it built
 * for that call.
 */
#region

using System;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap;
using IxdeNia.Sys.Utils;

#endregion

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    internal sealed class DTypeInfoContratCIL : ITCObject
    {
        /// <summary>
        /// Contract description for the map class; it may start out null and is then filled in on
        /// first read of ContratDataCIL.
        /// </summary>
        private ITCTypeInfoContratCIL contratDataCIL;
        /// <summary>
        /// Generated type that implements IITCSetData; it is fixed in the constructor and later
        /// used to create setDataInstance.
        /// </summary>
        private Type _TypeOfIITCSetData;

        private ITCMapClasse _MapClasse;
        /// <summary>
        /// Caller-supplied factory that NewInstanceMetier uses to create business objects.
        /// </summary>
        private NewInstanceDataCILHandler _FctCallBack;
        private IITCSetData setDataInstance;

        public DTypeInfoContratCIL(ITCTypeInfoContratCIL in_ContratDataCIL, ITCMapClasse in_MapClasse,NewInstanceDataCILHandler in_FctCallBack)
        {
            contratDataCIL = in_ContratDataCIL;
            _MapClasse = in_MapClasse;
            _FctCallBack = in_FctCallBack;

            // Looks up an already-registered generated type for the map class first. Only when
            // none is found does the code read the contract's DynamiqueType, which for a root
            // contract builds and emits the type.
            _TypeOfIITCSetData = ITCInternalPersistanceDataUtils.Get_DynamiqueType(_MapClasse);
            if (_TypeOfIITCSetData == null)
            {
                _TypeOfIITCSetData = ContratDataCIL.DynamiqueType;
            }

            // Runs after the type is resolved because it needs the type. If the created object
            // does not implement IITCSetData, the cast throws.
            setDataInstance = (IITCSetData)ClassUtils.NewInstance(TypeOfIITCSetData);
        }

        /// <summary>
        /// Lazy accessor: the first read with a null field loads the description from the map
        /// class, and later reads return the cached value.
        /// </summary>
        public ITCTypeInfoContratCIL ContratDataCIL
        {
            get
            {
                if (contratDataCIL == null)
                {
                    contratDataCIL = ITCInternalContratDataCILUtils.GetContratDataCIL(_MapClasse);
                }
                return contratDataCIL;
            }
        }
        public Type TypeOfIITCSetData { get { return _TypeOfIITCSetData; } }
        public ITCMapClasse MapClasse { get { return _MapClasse; } }
        public IITCSetData SetDataInstance { get { return setDataInstance; } }

        public void SaveAssembly()
        {
            // Assumes the generated type came from a dynamic AssemblyBuilder; with any other
            // assembly the cast throws InvalidCastException.
            System.Reflection.Emit.AssemblyBuilder L_Ass = (System.Reflection.Emit.AssemblyBuilder)ContratDataCIL.DynamiqueType.Assembly;
            L_Ass.Save(ITCCstNomsAssemblyBuilder.NameFileAssembly(L_Ass));
        }

        /// <summary>
        /// Typed wrapper that casts the callback's result to T; a result of an unrelated type
        /// throws InvalidCastException.
        /// </summary>
        public T NewInstanceMetier<T>(object sender)
        {
            return (T)NewInstanceMetier(sender);
        }

        public object NewInstanceMetier( object sender)
        {
            // Reads the contratDataCIL field directly rather than going through the lazy property.
            NewInstanceDataCILArgs L_Args = new NewInstanceDataCILArgs(contratDataCIL, _MapClasse, sender);

            // The finally block releases the argument object whether the callback returns normally
            // or throws.
            try
            {
                return _FctCallBack(L_Args);
            }
            finally
            {
                L_Args.FreeInstance();
            }
        }
    }
}
