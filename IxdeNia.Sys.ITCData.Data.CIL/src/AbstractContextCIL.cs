/*
 * Emits, for one IITCSetData method, a method on a dynamic type that overrides the interface
 * method, and gives out its IL generator. The constructor asks the subclass for the method
 * (BuildMethode) and for the interface method it overrides (GetInfoMethodOverride), links the two,
 * and then takes the generator. Callers emit IL through GenerateurIL and the two builder
 * properties.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Méthode générée dans le type dynamique pour une méthode de IITCSetData : la construit, la
    /// lie à la méthode de l'interface et fournit son générateur IL.
    /// </summary>
    internal abstract class AbstractContextCIL : IITCContextCIL
    {
        private readonly TypeBuilder _DynamiqueType;
        private readonly MethodBuilder _DynamiqueMethode;
        private readonly ILGenerator _GenerateurIL;

        protected AbstractContextCIL(TypeBuilder in_DynamiqueType)
        {
            _DynamiqueType = in_DynamiqueType;
            // BuildMethode and GetInfoMethodOverride run inside the base constructor, before the
            // subclass constructor body, so they must not rely on fields that body sets.
            _DynamiqueMethode = BuildMethode(in_DynamiqueType);
            ITCInternalBuilderCILUtils.OverrideMethode_SetData(in_DynamiqueType, GetInfoMethodOverride(), _DynamiqueMethode);
            _GenerateurIL = _DynamiqueMethode.GetILGenerator();
        }

        protected abstract MethodBuilder BuildMethode(TypeBuilder in_DynamiqueType);

        protected abstract MethodInfo GetInfoMethodOverride();

        public abstract MethodInfo GetItemData { get; }

        public virtual bool Fecth
        {
            get { return false; }
        }

        /// <summary>
        /// DBUtils.SimpleCastCIL&lt;T&gt;(valeur, défaut) avec valeur par défaut, sinon
        /// DBUtils.SimpleCast&lt;T&gt;(valeur)
        /// </summary>
        public MethodInfo DBUtilsCastOfT(Type in_TypeDataMember, bool setDefaultValue)
        {
            if (setDefaultValue)
                return ITCReflexionInfoCIL.DBUtilsCastOfT(ITCReflexionInfoCIL.DBUtilsCastCIL(), in_TypeDataMember);
            return ITCReflexionInfoCIL.DBUtilsCastOfT(in_TypeDataMember);
        }

        public MethodBuilder DynamiqueMethode
        {
            get { return _DynamiqueMethode; }
        }

        public TypeBuilder DynamiqueType
        {
            get { return _DynamiqueType; }
        }

        public ILGenerator GenerateurIL
        {
            get { return _GenerateurIL; }
        }
    }
}
