/*
 * Immutable base for per-row callback args: it holds the schema entity, the data row and its
 * index, and MapEntityCallBackArgs and MapMemberEntityCallBackArgs add their own data on top.
 */
using System.Data;
using IxdeNia.Sys.AOP;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;

namespace OxConnectorEntity.CallBack
{
    internal abstract class ConnectorEntityCallBackArgs
        : OxObject, IConnectorCallBackArgs
    {
        private ISchemaEntity _SchemaEntity;
        private DataRow _CurrentRow;
        /// <summary>
        /// AbstractMapEntityCallBack.SetValue passes IdxRow alongside the row to its conversion,
        /// default and validation calls.
        /// </summary>
        private int _IdxRow;

        public int IdxRow
        {
            get { return _IdxRow; }
        }

        public ISchemaEntity SchemaEntity
        {
            get { return _SchemaEntity; }
        }

        public DataRow CurrentRow
        {
            get { return _CurrentRow; }
        }    
        

        #region constructor

        protected ConnectorEntityCallBackArgs(ISchemaEntity schemaEntity, DataRow currentRow, int idxRow)            
        {            
            _SchemaEntity = schemaEntity;
            _CurrentRow = currentRow;
            _IdxRow = idxRow;
        }
    
        #endregion constructor
    }
}
