/*
 * Base for key generators backed by a table row that is read and written through an object-mapped
 * query on the subclass's own type. NewKey builds that query and configures it from the driver, or
 * from the mapped type when there is no driver. It takes the table name from the keys and selects
 * the row into this object. It then sets each key of the instance from GetValue and updates the
 * row. The query is disposed even if a step fails.
 */
using System;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    public abstract class ITCBaseTableClef : ITCObject, IITCManagerPrimaryKeys
    {

        private ITCOMQuery<object> tableKeyQuery;
        private string tableName;

        public string TableName
        {
            get { return this.tableName; }
        }

        protected virtual String _TableName
        {
            get { return this.tableName; }
            set { this.tableName = value; }
        }

        // Méthode à réécrire pour l'instance
        protected abstract Object GetValue(Object in_Instance, String NameChamp);

        // Méthode virtuelle qui peut être modifiée pour le paramètrage de la requete
        protected virtual void Configuration(ITCOMQuery<Object> query, ManagerDrivers.ITCManagerDriver managerDriver)
        {
            if (managerDriver == null)
            {
                query.Configuration(query.RootMap.MapType);
            }
            else
            {
                query.Configuration(managerDriver.Driver, managerDriver.StrConnectionString);
            }
        }

        // Constructeur
        protected ITCBaseTableClef() { }
        /// <summary>
        /// Assigns through the virtual _TableName setter, so a subclass override of it runs during
        /// construction.
        /// </summary>
        protected ITCBaseTableClef(String TableName) { this._TableName = TableName; }

        // La methode uniaue de l'interface
        private void NewKey(Object in_Instance, ITCPrimaryKeys pkeys, ManagerDrivers.ITCManagerDriver managerDriver)
        {

            tableKeyQuery = new ITCOMQuery<Object>(this.GetType(), true);
            try
            {
                this.Configuration(tableKeyQuery, managerDriver);


                // Récup le nom de la table
                _TableName = pkeys.TableName;
                // Rechercher la table
                tableKeyQuery.Select(this, managerDriver);

                // GetValue is called once per key, after the select and before the update.
                foreach (ITCPrimaryKey pkey in pkeys)
                {
                    // Positionne la valeur
                    pkey.SetValueKey(in_Instance, GetValue(in_Instance, pkey.NameChamp));
                }

                // Mise à jour
                tableKeyQuery.Update(this, managerDriver);
            }
            finally
            {
                // Disposed in finally so that a failing select or update still releases the query.
                tableKeyQuery.Dispose();
            }
        }

        void IITCManagerPrimaryKeys.NewKey(object in_Instance, ITCPrimaryKeys pkeys, ManagerDrivers.ITCManagerDriver managerDriver)
        {
            NewKey(in_Instance, pkeys, managerDriver);
        }
    }
}
