using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// <para>Used to check fields entity and give qualification for an Entity</para>
    /// <para>Utilisé pour vérifier la cohérence des champs de l'entité et attribuer la qualification à l'entité</para>
    /// </summary>
    internal sealed class ImageGalleryUrlValidator : AbstractServiceValidatorBase<IImageGalleryUrlEntity>
    {
        /// <summary>
        /// Shared handler list, built once when the class is first used.
        /// </summary>
        private static EntityValidateHandlers<IImageGalleryUrlEntity> handlers = init();
        private static EntityValidateHandlers<IImageGalleryUrlEntity> init()
        {
            EntityValidateHandlers<IImageGalleryUrlEntity> init = new EntityValidateHandlers<IImageGalleryUrlEntity>();
            // The stream checks run first, so the stream must exist and not be empty before its
            // validity and media group are read.
            init.Add(ImageGalleryValidatorHelper.CheckFluxImage);
            init.Add(ImageGalleryValidatorHelper.CheckFileObject);
            // CheckMediaTypeGroupNameFile also fails on a null FileObject, so CheckMediaType
            // further down can read FileObject without a null test.
            init.Add(ImageGalleryValidatorHelper.CheckMediaTypeGroupNameFile);
            init.Add(ImageGalleryValidatorHelper.CheckLength);
            init.Add(ImageGalleryValidatorHelper.CheckFileName);
            // CheckPathFile comes after CheckFileName, which fails on an empty file name and stops
            // the run before FileName.Length is read.
            init.Add(ImageGalleryValidatorHelper.CheckPathFile);
            init.Add(ImageGalleryValidatorHelper.CheckMediaType);
            // The category check runs last, after the file itself has passed every check.
            init.Add(ImageGalleryValidatorHelper.ValidateCategory);
            return init;
        }

        #region IServiceValidator Members
        /// <summary>
        /// <para>Indique si l'exécution du validateur doit s'arrêter dès qu'il y a un retour en erreur</para>
        /// <para>Indicate if the validator execution must stop if there is an error result</para>
        /// </summary>
        public override bool BreakIsError { get { return true; } }
        protected override Ox.Sys.OxServices.EntityValidateHandlers<IImageGalleryUrlEntity> ValidateHandlers
        {
            get { return handlers; }
        }
        #endregion
    }
}
