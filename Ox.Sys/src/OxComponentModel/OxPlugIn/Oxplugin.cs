/*
 * Declares two plug-in attributes. The message-info attribute passes a newly generated GUID string
 * as the base identifier, keeps its own name, and allows an empty uid through AutorisedEmptyUid.
 * The obsolete sort attribute accepts only a type that implements IOxPlugInActionInfoSortBy and
 * stores it for later retrieval.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct,
       Inherited = false, AllowMultiple = true)]
    public class OxPlugInMessageInfoAttribute
        : OxPlugInActionInfoAttribute
    {
        #region Constructors
        public OxPlugInMessageInfoAttribute(string name, string text)
            : base(Guid.NewGuid().ToString(), text)
        {
            this.name = name;
        }

        public OxPlugInMessageInfoAttribute(string name, string text, string description, string toolTip)
            : base(Guid.NewGuid().ToString(), text, description, toolTip)
        {
            this.name = name;
        }
        
        #endregion

        #region Properties
        private object tag;
        private string name;

        private object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        protected override bool AutorisedEmptyUid { get { return true; } }
        #endregion
    }

    /// <summary>
    /// Pour le contrôle des Trie des actions
    /// Le controle doit implementer IOxPlugInActionInfoSortBy
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct,
        Inherited = false, AllowMultiple = false)]
    [Obsolete]
    public class OxPlugInActionInfoSortByAttribute : Ox.Sys.OxBaseAttribute
    {
        public static Type TypeOfContractIOxPlugInActionInfoSortBy
        {
            get { return _TypeOfContractIOxPlugInActionInfoSortBy; }
        }

        private Type typeOfSortHandler = null;

        public Type TypeOfSortHandler { get { return typeOfSortHandler; } }

        public OxPlugInActionInfoSortByAttribute(Type typeOfSortHandler)
        {
            if (typeOfSortHandler == null)
            {
                throw new Ox.Sys.ModelException.OxArgumentNullException("typeOfSortHandler");
            }

            // The check runs in the constructor, so an attribute that names an unsuitable type
            // throws when it is read by reflection and the type is never stored.
            if (IxdeNia.Sys.Utils.ClassUtils.CheckInterface(typeOfSortHandler, _TypeOfContractIOxPlugInActionInfoSortBy, false) == false)
            {
                throw new Ox.Sys.ModelException.OxInvalidCastException(typeOfSortHandler.FullName + " not implemented " + _TypeOfContractIOxPlugInActionInfoSortBy.FullName);
            }

            this.typeOfSortHandler = typeOfSortHandler;
        }

        /// <summary>
        /// The contract type is cached once; both the interface check and the error message use it.
        /// </summary>
        private static readonly Type _TypeOfContractIOxPlugInActionInfoSortBy = typeof(IOxPlugInActionInfoSortBy);
    }
}
