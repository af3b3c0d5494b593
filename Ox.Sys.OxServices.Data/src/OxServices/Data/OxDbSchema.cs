/*
 * Holds a named database schema as a collection of tables keyed by table name, together with the
 * SQL command builder that the tables use to produce their queries. Tables are added one at a time
 * from schema DataRows through AddTable, which asks OxSchemaHelper to build the table and then
 * registers it under its TableName. Lookups go through Contains, which validates the name, and
 * GetTable, which builds on Contains. Disposing the schema disposes every table it holds and
 * releases the command builder.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Représente un schéma de base de données
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("Name = {Name}; Description = {Description}")]
    internal sealed class OxDbSchema
        : OxObject
        , IOxDbSchema
    {
        #region private string name

        private string name;
        #endregion

        #region private string description

        private string description;
        #endregion

        #region private IOxProviderBuilderSqlCommand builderSql

        /// <summary>
        /// Never null after construction, because the constructor substitutes a new
        /// OxProviderBuilderSqlCommand when none is given.
        /// </summary>
        private IOxProviderBuilderSqlCommand providerBuilderSqlCommand;
        #endregion //private IOxProviderBuilderSqlCommand builderSql

        #region private SortedList<string, IOxDbTable> tables

        /// <summary>
        /// Ordered by SortedList's default string comparer, so Tables returns tables in key order
        /// and lookups are case-sensitive exact-key matches.
        /// </summary>
        private SortedList<string, IOxDbTable> tables;
        #endregion

        #region protected override void ExpliciteDispose()

        protected override void ExpliciteDispose()
        {
            // Tables are disposed before the list is cleared. The finally block makes sure the
            // base disposal runs even if disposing a table throws.
            try
            {
                CollectionUtils.DisposeAll<IOxDbTable>(tables.Values);
                this.tables.Clear();
                ClassUtils.FreeAndNull<IOxProviderBuilderSqlCommand>(ref this.providerBuilderSqlCommand);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion //protected override void ExpliciteDispose()

        #region public OxProviderBuilderSqlCommand ProviderBuilderSqlCommand

        public IOxProviderBuilderSqlCommand ProviderBuilderSqlCommand
        {
            get { return providerBuilderSqlCommand; }
        }
        #endregion //public OxProviderBuilderSqlCommand ProviderBuilderSqlCommand

        #region public string Description

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        #endregion

        #region public string Name : nom de la base

        /// <summary>
        /// Représente le nom de la base
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }
        #endregion //public string Name

        #region public OxDbTable[] resources : resources contenus dans la base

        /// <summary>
        /// Récupère la liste des ressources contenues dans la base
        /// </summary>
        public IOxDbTable[] Tables
        {
            // Built from the sorted values by CollectionUtils.ToArray, so the tables come out in
            // key order.
            get { return CollectionUtils.ToArray<IOxDbTable>(tables.Values); }
        }
        #endregion //public OxDbTable[] resources

        #region public bool Contains(string resourceName)

        /// <summary>
        /// Permet de savoir si la resource existe
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool Contains(string tableName)
        {
            // A null or empty name throws OxArgumentNullException rather than returning false.
            if (STRUtils.IsNullOrEmpty(tableName))
            {
                throw new OxArgumentNullException("tableName");
            }

            return tables.ContainsKey(tableName);
        }
        #endregion //public bool Contains(string resourceName)

        #region public OxDbTable GetResource(string resourceName)

        /// <summary>
        /// Retourne la resource demandée
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public IOxDbTable GetTable(string tableName)
        {

            // Reuses Contains, so a null or empty name throws OxArgumentNullException and an
            // absent name throws OxArgumentException with the name in the message.
            if (!this.Contains(tableName))
            {
                throw new OxArgumentException(tableName + " not exist");
            }

            return tables[tableName];
        }

        #endregion //public OxDbTable GetResource(string resourceName)

        #region internal OxDbTable AddResource(IOxDbSchema dbSchema, DataRow row, IOxProviderBuilderDbSchema builder)

        /// <summary>
        /// Ajout d'une table d'après une DataRow
        /// </summary>
        /// <param name="dbSchema"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        internal OxDbTable AddTable(IOxDbSchema dbSchema, DataRow row, IOxProviderBuilderDbSchema builder)
        {

            // The new table is linked to the dbSchema argument, which need not be this instance.
            OxDbTable dbTable = OxSchemaHelper.NewOxDbTable(dbSchema, row, builder);
            // SortedList.Add throws ArgumentException if a table with the same name was already
            // added, so each name is registered only once.
            tables.Add(
                dbTable.TableName,
                dbTable
                );
            return dbTable;
        }

        #endregion //internal OxDbTable AddResource(IOxDbSchema dbSchema, DataRow row)

        #region internal OxDbSchema(IOxProviderBuilderSqlCommand providerBuilderSqlCommand)

        /// <summary>
        /// Leaves name and tables unset; only the public constructor, which chains here, creates
        /// the table list.
        /// </summary>
        internal OxDbSchema(IOxProviderBuilderSqlCommand providerBuilderSqlCommand)
            : base()
        {
            this.providerBuilderSqlCommand = providerBuilderSqlCommand ?? new OxProviderBuilderSqlCommand();
        }
        #endregion //internal OxDbSchema(IOxProviderBuilderSqlCommand providerBuilderSqlCommand)

        #region public OxDbSchema(string name, IOxProviderBuilderSqlCommand providerBuilderSqlCommand)

        public OxDbSchema(string name, IOxProviderBuilderSqlCommand providerBuilderSqlCommand)
            : this(providerBuilderSqlCommand)
        {
            this.name = name;
            this.tables = new SortedList<string, IOxDbTable>();
        }
        #endregion //public OxDbSchema(string name, IOxProviderBuilderSqlCommand providerBuilderSqlCommand)
    }
}
