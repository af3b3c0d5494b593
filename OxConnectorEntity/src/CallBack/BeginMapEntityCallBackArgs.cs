/*
 * Carries the schema entity given at construction to the begin hook; EndMapEntityCallBackArgs
 * derives from it to add results.
 */
using IxdeNia.Sys.AOP;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity.CallBack
{
    internal class BeginMapEntityCallBackArgs
        : OxObject, OxConnectorEntity.CallBack.IBeginMapEntityCallBackArgs        
        
    {
        private ISchemaEntity schemaEntity;
        public ISchemaEntity SchemaEntity
        {
            get { return schemaEntity; }
        }

        #region constructor

        /// <summary>
        /// The constructor is internal, so only this assembly creates these args.
        /// </summary>
        internal BeginMapEntityCallBackArgs(ISchemaEntity schemaEntity)        
        {            
            this.schemaEntity = schemaEntity;
        }
        #endregion constructor
    }
}
