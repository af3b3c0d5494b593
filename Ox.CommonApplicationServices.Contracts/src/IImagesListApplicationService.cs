using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Contracts;



namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Image Import File Description
    /// </summary>
    [OxWSInfos(15,  Public = false)]
    public interface IImagesListApplicationService : IApplicationService
    {
        /// <summary>
        /// Public Method used to delete a ImagesList or the ImagesList of a DocumentId
        /// </summary>
        [OxWSMethodInfos(21002, 3)]
        IDataResult<int> ImagesListDelete(IWSIdentity identity, IImagesListIdEntity ImagesListId);

        /// <summary>
        /// Public Method used to add an ImagesList
        /// </summary>
        [OxWSMethodInfos(21001, 2)]
        IDataResult<int> ImagesListAdd(IWSIdentity identity, IImagesListEntity ImagesList);
    }
}
