/*
 * Creates data plug entities: the usage snapshot and the online status record.
 */
using Ox.Sys.OxServices.Contracts;


namespace Ox.CommonApplicationServices.Contracts{
    public interface IDataPlugInfosFactory : IOxEntityFactory
    {
        IDataPlugInfosEntity NewDataPlugInfosEntity();

        IDataPlugOnlineInfosEntity NewDataPlugOnlineInfosEntity();

    }
}
