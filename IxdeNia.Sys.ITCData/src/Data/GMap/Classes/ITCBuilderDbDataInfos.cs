/*
 * Describes one database column for mapping. The constructor takes a CLR type, a null-handling
 * flag and a SQL column name, and works out the non-nullable underlying type and the DbType
 * derived from it. All five values are then exposed read-only through the abstract properties of
 * the base class, with no way to change them afterwards.
 */
#region Using Directives

using System;
using System.Data;


using IxdeNia.Sys.Utils;

#endregion Using Directives

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    /// <summary>
    /// Classe pour les informations d'un champs de base de données
    /// </summary>
    [Serializable()]
    public sealed class ITCBuilderDbDataInfos : ITCDbDataInfos
    {
        private Type typeofData;
        public override Type TypeofData
        {
            get { return typeofData; }
        }

        private Type underlyingType;
        public override Type UnderlyingType
        {
            get { return underlyingType; }
        }

        private DbType dataType;
        public override DbType DataType
        {
            get { return dataType; }
        }

        private bool ignoreDBNull;
        public override bool IgnoreDBNull
        {
            get { return ignoreDBNull; }
        }

        private string sqlFieldName;
        public override string SqlFieldName
        {
            get { return sqlFieldName; }
        }


        public ITCBuilderDbDataInfos(Type typeofData, bool ignoreDBNull, string sqlFieldName)
        {
            // The column name is checked before the type, so a call where both are invalid reports
            // sqlFieldName.
            if (STRUtils.IsNullOrWhiteSpace(sqlFieldName)) 
                throw new ITCArgNullException("sqlFieldName");

            if (typeofData == null)
                throw new ITCArgNullException("typeofData");

            this.typeofData = typeofData;
            // For a nullable type such as int? the underlying type is int, and any other type
            // stands for itself. This way DataType is always derived from a non-wrapped type.
            if (ReflexionUtils.IsNullable (typeofData))
            {
                underlyingType = ReflexionUtils.GetUnderlyingType (typeofData);
            }
            else
                underlyingType = this.typeofData ;

            dataType = TypeUtils.DefineDbType(underlyingType);

            this.sqlFieldName = sqlFieldName ;

            this.ignoreDBNull = ignoreDBNull;
        }
    }
}
