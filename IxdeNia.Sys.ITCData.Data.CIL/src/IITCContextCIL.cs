/*
 * Gives IL-emitting code the TypeBuilder, MethodBuilder and ILGenerator of the type being built,
 * plus MethodInfo values for emitted calls; DBUtilsCastOfT picks one per member type and
 * default-value flag.
 */
using System.Reflection;
using System.Reflection.Emit;
using System;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Utilise pour communiquer avec les propriétés d'un décorateur.
    /// </summary>
    interface IITCContextCIL
    {
        #region Lecture des valeurs System.Data
        bool Fecth { get; }
        #endregion

        MethodInfo DBUtilsCastOfT(Type in_TypeDataMember, bool setDefaultValue);

        #region Getters Builder
        MethodBuilder DynamiqueMethode { get; }
        TypeBuilder DynamiqueType { get; }
        ILGenerator GenerateurIL { get; }
        MethodInfo GetItemData { get; }
        #endregion 
    }
}
