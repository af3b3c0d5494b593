/*
 * Per-row args for entity callbacks, adding the row's result and the entity being filled.
 */
using System.Data;
using IxdeNia.Sys.AOP;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;



namespace OxConnectorEntity.CallBack
{
    internal class MapEntityCallBackArgs
        : ConnectorEntityCallBackArgs, IMapEntityCallBackArgs
       
    {
        private IResult _Result;
        private object _CurrentEntity;


        /// <summary>
        /// DoOnErrorCallBack logs the ErrorDetails and DetailsException of this result.
        /// </summary>
        public IResult Result
        {
            get { return _Result; }          
        }   

        /// <summary>
        /// This entity is the target of SetValue and MemberSetValue, and DoInnerAction passes it to
        /// CallCallBackArgs.
        /// </summary>
        public object CurrentEntity {
            get { return _CurrentEntity; }           
        }
   
        public MapEntityCallBackArgs( ISchemaEntity schemaEntity,DataRow currentRow, IResult result, object currentEntity, int idxRow)
            : base(schemaEntity,  currentRow,  idxRow)            
        {       
            _Result = result;
            _CurrentEntity = currentEntity;
        }        
    }
}
