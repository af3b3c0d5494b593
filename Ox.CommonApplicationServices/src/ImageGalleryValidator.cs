/*
 * Validator attached to ImageGalleryEntity through its ServiceValidator attribute. It gives the
 * base validator one static list of eight checks taken from ImageGalleryValidatorHelper. The list
 * is built once, when the type is initialized, and the same instance is returned to every
 * validator. The checks cover the image stream, the file object, the media type group name, the
 * length, the file name, the path, the media type and the category.
 */
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.OxIO;

using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    internal sealed class ImageGalleryValidator : AbstractServiceValidatorBase<IImageGalleryEntity>
    {
        /// <summary>
        /// The handlers are added in a fixed order, from the image stream check through to the
        /// category check, and the base receives them in that order, so place any new check with
        /// that order in mind.
        /// </summary>
        private static EntityValidateHandlers<IImageGalleryEntity> init()
        {
            EntityValidateHandlers<IImageGalleryEntity> result = new EntityValidateHandlers<IImageGalleryEntity>();
            result.Add( new ValidateHandler<IImageGalleryEntity, ResultService>( ImageGalleryValidatorHelper.CheckFluxImage ) );
            result.Add( new ValidateHandler<IImageGalleryEntity, ResultService>( ImageGalleryValidatorHelper.CheckFileObject ) );
            result.Add( new ValidateHandler<IImageGalleryEntity, ResultService>( ImageGalleryValidatorHelper.CheckMediaTypeGroupNameFile ) );
            result.Add( new ValidateHandler<IImageGalleryEntity, ResultService>( ImageGalleryValidatorHelper.CheckLength ) );
            result.Add( new ValidateHandler<IImageGalleryEntity, ResultService>( ImageGalleryValidatorHelper.CheckFileName ) );
            result.Add( new ValidateHandler<IImageGalleryEntity, ResultService>( ImageGalleryValidatorHelper.CheckPathFile ) );
            result.Add( new ValidateHandler<IImageGalleryEntity, ResultService>( ImageGalleryValidatorHelper.CheckMediaType ) );
            result.Add( new ValidateHandler<IImageGalleryEntity, ResultService>( ImageGalleryValidatorHelper.ValidateCategory ) );
            return result;
        }

        /// <summary>
        /// A static field initialized once per type, so all validator instances share this single
        /// handler list.
        /// </summary>
        static EntityValidateHandlers<IImageGalleryEntity> handlers = init();

        #region Implementation AbstractServiceValidatorBase<IImageGallery>
        public override bool BreakIsError
        {
            get
            {
                // Returns the constant true for every instance and every entity.
                return true;
            }
        }

        protected override EntityValidateHandlers<IImageGalleryEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }
        #endregion Implementation AbstractServiceValidatorBase<IImageGallery>
    }
}
