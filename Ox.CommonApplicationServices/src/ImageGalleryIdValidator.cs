using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
    internal sealed class ImageGalleryIdValidator : AbstractServiceValidatorBase<IImageGalleryIdEntity>
    {
        /// <summary>
        /// One shared handler list for all instances, built on first use of the class.
        /// </summary>
        private static EntityValidateHandlers<IImageGalleryIdEntity> handlers = init();
        private static EntityValidateHandlers<IImageGalleryIdEntity> init()
        {
            EntityValidateHandlers<IImageGalleryIdEntity> init = new EntityValidateHandlers<IImageGalleryIdEntity>();
            // Order matters when BreakIsError is true: the name length is checked first, then the
            // file name, then the path.
            init.Add(ImageGalleryValidatorHelper.CheckLength);
            init.Add(ImageGalleryValidatorHelper.CheckFileName);
            // CheckPathFile reads FileName.Length without a null test, so it relies on
            // CheckFileName having stopped the run on an empty file name.
            init.Add(ImageGalleryValidatorHelper.CheckPathFile);
            return init;
        }

        #region IServiceValidator Members
        /// <summary>
        /// <para>Indique si l'exécution du validateur doit s'arrêter dès qu'il y a un retour en erreur</para>
        /// <para>Indicate if the validator execution must stop if there is an error result</para>
        /// </summary>
        public override bool BreakIsError { get { return true; } }
        protected override Ox.Sys.OxServices.EntityValidateHandlers<IImageGalleryIdEntity> ValidateHandlers
        {
            get { return handlers; }
        }
        #endregion
    }
}
