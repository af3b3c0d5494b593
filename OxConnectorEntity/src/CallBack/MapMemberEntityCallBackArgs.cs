/*
 * Per-row args for member callbacks, adding the mapped member whose value is requested; they reach
 * DoGetValue through AbstractMapMemberEntityCallBack.GetValue.
 */
using System.Data;
using IxdeNia.Sys.AOP;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;

namespace OxConnectorEntity.CallBack
{
    internal sealed class MapMemberEntityCallBackArgs
        : ConnectorEntityCallBackArgs, IMapMemberEntityCallBackArgs
    {
        private IMapMemberEntity _CurrentMapMemberEntity;

        /// <summary>
        /// The mapped member comes first here, ahead of the parameters passed on to the base
        /// constructor.
        /// </summary>
        public MapMemberEntityCallBackArgs(IMapMemberEntity currentMapMemberEntity, ISchemaEntity schemaEntity, DataRow currentRow, int idxRow)
            : base(schemaEntity, currentRow, idxRow)            
        {          
            _CurrentMapMemberEntity = currentMapMemberEntity;
        }
      

        public IMapMemberEntity CurrentMapMemberEntity
        {
            get { return _CurrentMapMemberEntity; }
        }
    }
}
