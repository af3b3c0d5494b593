/*
 * Declares an internal class whose only member is an empty public constructor.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    class ImagesListEntity
    {
        #region Constructor(s)

        public ImagesListEntity()
        {

        }

        #endregion
    }
}
