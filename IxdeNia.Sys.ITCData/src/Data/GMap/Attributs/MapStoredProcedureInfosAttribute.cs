/*
 * Class attribute that describes how a mapped class calls a stored procedure. It gives the
 * procedure name and what the call returns: nothing, the return value, rows read into a mapped
 * class, or rows plus return value. It also holds connection and transaction options and optional
 * provider types for the return value and for errors. The constructor checks the name and the
 * return mode together through InitInfosMapStoredProcedure. So any constructed attribute has a
 * non-blank name and, for the reader modes, a mapped return class. Provider types are checked
 * against their interface when assigned, and NewReturnValueProvider and NewErrorProvider
 * instantiate them on demand.
 */
using System;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
    {
    #region SQLMapStoredProceduresAttribute

    /// <summary>
    /// Cet attribut permet de définir les paramètres d'appel d'une procédure stockée.
    /// Il est utile lorsque que l'on a besoin de faire appel à une procédure stockée dont le retour sera 
    /// une classe mappée ou bien simplement avoir le code retour d'exécution de la procédure Stockée.  
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited=false)]
    public sealed class MapStoredProcedureInfosAttribute : ITCBaseAttribute
    {
        #region Constantes

        private const string STR_ProcedureName = "procedureName not defined!";
        private const string STR_Mapclass      = "mapclass";

        #endregion Constantes

        #region Attributs

        #region privé

        /// <summary>
        /// Both provider types stay null unless set as named arguments, and the matching
        /// New...Provider method then returns null.
        /// </summary>
        private System.Type typeofErrorProvider       = null;
        private System.Type typeofReturnValueProvider = null;

        private string procedureName;

        private StoredProcedureReturnMode returnMode;
        private System.Type returnMapClass;
        private MapStoredProcedureConnection connectionMode;
        
        /// <summary>
        /// Defaults: multiple records are allowed and there is no transaction isolation;
        /// connectionMode starts at the enum's default value.
        /// </summary>
        private Boolean allowsMultipleRecords = true;
        private TransactionIsolation isolation = TransactionIsolation.ti_None;

        #endregion privé

        #endregion Attributs

        #region Méthodes privées

        /// <summary>
        /// Checks run in this order: a null, empty or whitespace-only name throws first, then the
        /// return mode decides whether mapClass is used.
        /// </summary>
        private void InitInfosMapStoredProcedure(string procedureName, StoredProcedureReturnMode returnMode, System.Type mapClass)
        {
            this.procedureName = procedureName;
            if (STRUtils.IsNullOrWhiteSpace(procedureName))
            {
                throw new ITCArgumentException(STR_ProcedureName);
            }
            this.returnMode = returnMode;
            switch (returnMode)
            {
                // The two reader modes need a class to read rows into. A null class throws
                // ITCArgNullException. A type that MapClassUtils does not report as mapped throws
                // ITCArgumentException. Only a class that passes both checks is stored in
                // returnMapClass.
                case StoredProcedureReturnMode.ReaderToMapClass:
                case StoredProcedureReturnMode.ReaderToMapClassReturnValue:
                   {
                       if (mapClass == null)
                       {
                           throw new ITCArgNullException(STR_Mapclass);
                       }
                       if (MapClassUtils.ClasseIsMappee(mapClass) == false)
                       {
                           throw new ITCArgumentException(mapClass.FullName + " not mapped");
                       }
                       this.returnMapClass = mapClass;
                   }
                   break;
                // These modes ignore mapClass, so ReturnMapClass stays null even when a type was
                // passed.
                case StoredProcedureReturnMode.ReturnValue:
                case StoredProcedureReturnMode.None:
                    break;
                // Any other value, for example an integer cast to the enum, throws
                // ITCNotImplementedException carrying the value's name.
                default:
                    throw new ITCNotImplementedException(returnMode.ToString());
            }
        }

        #endregion Méthodes privées

        #region Propriétés
        
        public MapStoredProcedureConnection ConnectionMode
        {
            get { return connectionMode; }
            set { connectionMode = value; }
        }



        public Boolean AllowsMultipleRecords
        {
            get { return allowsMultipleRecords; }
            set { allowsMultipleRecords = value; }
        }

        public System.Type ReturnMapClass
        {
            get { return returnMapClass; }
        }

        public StoredProcedureReturnMode ReturnMode
        {
            get { return returnMode; }
        }
        public TransactionIsolation Isolation
        {
            get { return isolation; }
            set { isolation = value; }
        }

        public string ProcedureName
        {
            get { return procedureName; }
        }

        /// <summary>
        /// Asks ClassUtils.NewInstance for an object of the configured type on every call and casts
        /// it to the interface; returns null when no type is set.
        /// </summary>
        public IITCMapStoredProcedureReturnValueProvider NewReturnValueProvider()
        {
            if (typeofReturnValueProvider != null)
            {
                return (IITCMapStoredProcedureReturnValueProvider)ClassUtils.NewInstance(typeofReturnValueProvider, true);
            }
            return null;
        }
        public IITCMapErrorProvider NewErrorProvider()
        {
            if (typeofErrorProvider != null)
            {
                return (IITCMapErrorProvider)ClassUtils.NewInstance(typeofErrorProvider, true);
            }
            return null;
        }

        public System.Type TypeofReturnValueProvider
        {
            get
            {
                return typeofReturnValueProvider;
            }
            set
            {
                // The interface check runs only when the value changes and is not null. Assigning
                // null clears the provider. A type that does not implement
                // IITCMapStoredProcedureReturnValueProvider makes the setter throw
                // ITCAttributeException.
                if (typeofReturnValueProvider != value)
                {
                    typeofReturnValueProvider = value;
                    if (typeofReturnValueProvider != null)
                    {
                        if (ClassUtils.CheckInterface(typeofReturnValueProvider, typeof(IITCMapStoredProcedureReturnValueProvider), false) == false)
                        {
                            throw new ITCAttributeException("Invalid type : " + value.FullName + " not implemented " + typeof(IITCMapStoredProcedureReturnValueProvider).FullName);
                        }
                    }
                }
            }
        }
       public System.Type TypeofErrorProvider
        {
            get
            {
                return typeofErrorProvider;
            }
            set
            {
                // Same rule as TypeofReturnValueProvider, checked against IITCMapErrorProvider.
                if (typeofErrorProvider != value)
                {
                    typeofErrorProvider = value;
                    if (typeofErrorProvider != null)
                    {
                        if (ClassUtils.CheckInterface(typeofErrorProvider, typeof(IITCMapErrorProvider), false) == false)
                        {
                            throw new ITCAttributeException("Invalid type : " + value.FullName + " not implemented " + typeof(IITCMapErrorProvider).FullName);
                        }
                    }
                }
            }
        }

        #endregion Propriétés

        #region Constructeur

        /// <summary>
        /// The runtime applies named arguments such as Isolation or TypeofErrorProvider after this
        /// constructor, so their setters run after the return-mode checks.
        /// </summary>
        public MapStoredProcedureInfosAttribute(string procedureName, StoredProcedureReturnMode returnMode, System.Type mapClass)
        {
            InitInfosMapStoredProcedure(procedureName, returnMode, mapClass);
        }

        #endregion
    }
    #endregion SQLMapStoredProceduresAttribute
}
