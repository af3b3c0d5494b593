/*
 * Concrete, sealed ITCInfosClass that only forwards its constructors to the base, which checks the
 * type; ITCRegisterClass builds it in its quick RegisterClass overloads.
 */
using System;


namespace IxdeNia.Sys.RegisterClasse.Classes
{
    /// <summary>
    /// Object enregistré comme étant une classe utilisable.
    /// </summary>
    [Serializable]
    sealed class _ITCInfosClass : ITCInfosClass
    {
        #region constructors
        public _ITCInfosClass(String _NameRef, String _Text, String _Description, Type _TypeClass) :
            base(_NameRef, _Text, _Description, _TypeClass)
        { }

        public _ITCInfosClass(String _NameRef, System.Type _TypeClass) :
            base(_NameRef, _TypeClass)
        { }
        #endregion
    }
}
