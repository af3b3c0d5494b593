/*
 * Abstract, read-only description of a database column: its CLR type, the non-nullable underlying
 * type, the DbType, whether DB nulls are ignored, and the SQL field name. Subclasses such as
 * ITCBuilderDbDataInfos supply the values, and the debugger display shows all five.
 */
#region Using Directives

using System;
using System.Data;

using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

#endregion Using Directives

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    /// <summary>
    /// Classe pour les informations d'un champs de base de données
    /// </summary>
    [Serializable()]
    [System.Diagnostics.DebuggerDisplayAttribute("SqlFieldName={SqlFieldName}; IgnoreDBNull={IgnoreDBNull};DataType={DataType}; TypeofData= {TypeofData}")]
    public abstract class ITCDbDataInfos : ITCObject, IITCDbDataInfos
    {

        public abstract Type TypeofData
        {
            get;
        }

        public abstract Type UnderlyingType
        {
            get;
        }

        public abstract DbType DataType
        {
            get;
        }

        public abstract bool IgnoreDBNull
        {
            get;
        }

        public abstract string SqlFieldName
        {
            get;
        }
    }
}
