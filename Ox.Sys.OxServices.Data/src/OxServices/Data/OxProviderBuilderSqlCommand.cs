/*
 * Creates ITCSQLCommande instances and holds the SQL dialect that goes with them. The
 * parameterless constructor uses a default OxDbDialectSql. Clone builds a new builder around a
 * fresh dialect from NewDbDialectSql, so copies don't share the dialect instance.
 */
namespace Ox.Sys.OxServices.Data
{
    using System;
    using System.Data;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;    

    [Serializable]
    public class OxProviderBuilderSqlCommand : OxObject, IOxProviderBuilderSqlCommand
    {
        IOxDbDialectSql dbDialectSql;

        /// <summary>
        /// Frees the dialect this builder holds; a clone has its own and is unaffected.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref dbDialectSql);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        public OxProviderBuilderSqlCommand()
        {
            dbDialectSql = new OxDbDialectSql();
        }
        public OxProviderBuilderSqlCommand(IOxDbDialectSql dbDialectSql)
        {
            if (dbDialectSql == null)
            {
                throw new OxArgumentNullException("dbDialectSql");
            }
            this.dbDialectSql = dbDialectSql;
        }
        
        public IOxDbDialectSql DbDialectSql
        {
            get
            {
                return dbDialectSql;
            }
        }

        public IITCSQLCommande NewSqlCommand(string command, CommandType commandeType, ITCTypeRequete typeRequete)
        {
            return new ITCSQLCommande(command, commandeType, typeRequete);
        }
        public IITCSQLCommande NewSqlCommand(string tableName, string command, CommandType commandeType, ITCTypeRequete typeRequete)
        {
            var result = new ITCSQLCommande(command, commandeType, typeRequete);
            // Same as the three-argument overload, except that the table name is recorded on the
            // command.
            result.SetTableName(tableName);
            return result;
        }
        public object Clone()
        {
            return NewProviderBuilderSqlCommand();
        }
        /// <summary>
        /// Virtual so that a subclass can return its own type from Clone.
        /// </summary>
        public virtual IOxProviderBuilderSqlCommand NewProviderBuilderSqlCommand()
        {
            return new OxProviderBuilderSqlCommand(this.dbDialectSql.NewDbDialectSql());
        }
       
    }
}
