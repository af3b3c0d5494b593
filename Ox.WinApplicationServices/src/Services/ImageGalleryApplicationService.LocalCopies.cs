namespace Ox.WinApplicationServices.Services
{
    using System.Collections.Generic;
    using System.IO;
    using IxdeNia.Sys.ITCData.Data.Expression;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.Utils;
    using Ox.CommonCRUDServices.Contracts;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.WinApplicationServices.Contracts;
    using Ox.WinCRUDServices;
    using Ox.WinCRUDServices.Helpers;
    using Ox.WinCRUDServices.Services;

    public partial class ImageGalleryApplicationService
    {
        #region methods
        /// <summary>
        /// Full name of the local copy of a product image, from the name the product holds; a
        /// name with no gallery record gives the name in the account's data folder.
        /// </summary>
        public string ImageFromProduct(IWSIdentity identity, string imgFileName)
        {
            if (STRUtils.IsNullOrEmpty(imgFileName))
                return string.Empty;

            IDataImageGallery dataImageGallery = SelectByOrgFileName(identity, imgFileName, null);
            string fileName = dataImageGallery != null ? ImageGalleryHelper.ImageCRUDFileName(identity, dataImageGallery) : Misc.DeskTopDataPathFileName(identity) + imgFileName;
            // The data folder is named with '', which GDI+ (Image.FromFile) takes as it is.
            return fileName.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Adds the gallery record of a new image, whose insert copies the image into the
        /// account's data folder; Data is the new record's Id.
        /// </summary>
        public IDataResult<int> Add(IWSIdentity identity, IDataPlugImageGalleryEntity ImageGallery, bool startSession)
        {
            DataResultService<int> result = new DataResultService<int>(-1);
            using (ImageGalleryCRUDServices crudService = new ImageGalleryCRUDServices())
            {
                IDataImageGallery dataImageGallery = crudService.NewImageGallery(identity);
                CopyImageGalleryEntityToDataImageGallery(dataImageGallery, ImageGallery);
                if (startSession)
                    WinApplicationServices.StartSession(identity, true);

                // The insert trigger copies the image into the account's data folder.
                IDataResult<IDataImageGallery> rtn = crudService.Add(dataImageGallery);
                if (rtn.IsError || rtn.StatusCode != 200)
                {
                    if (startSession)
                        WinApplicationServices.AbortSession(identity);
                    result.SetResult(rtn);
                    return result;
                }

                if (startSession)
                    WinApplicationServices.EndSession(identity);

                CopyDataImageGalleryToDataImageEntity(dataImageGallery, ImageGallery);
                result.Data = dataImageGallery.Id;
                return result;
            }
        }
        #endregion

        #region Functions privates
        /// <summary>
        /// True when the file is new (Data null) or differs from the stored copy of its record
        /// (Data is the record); false when the stored copy is the same.
        /// </summary>
        private bool FileToUpdate(IWSIdentity identity, FileInfo file, string categoryName, DataResultService<IDataImageGallery> dataResult)
        {
            return CompareFile(identity, file, file.Name, categoryName, dataResult);
        }

        /// <summary>
        /// Same as FileToUpdate, the record being the one stored under the source name with the
        /// main image suffix, when one is given.
        /// </summary>
        private bool CompareSourceFileToUpdate(IWSIdentity identity, FileInfo file, DataResultService<IDataImageGallery> dataResult, string suffixe)
        {
            string orgFileName = STRUtils.IsNullOrEmpty(suffixe)
                ? file.Name
                : FilesUtils.ExtractFileNameSansExt(file.Name) + suffixe + FilesUtils.ExtractExtFileName(file.Name);
            return CompareFile(identity, file, orgFileName, null, dataResult);
        }

        /// <summary>
        /// A missing source file gives status -1: it must not be imported.
        /// </summary>
        private static bool CompareFile(IWSIdentity identity, FileInfo file, string orgFileName, string categoryName, DataResultService<IDataImageGallery> dataResult)
        {
            if (!file.Exists)
            {
                dataResult.SetResult(new ResultService(-1, string.Empty));
                return true;
            }

            IDataImageGallery dataImageGallery = SelectByOrgFileName(identity, orgFileName, categoryName);
            dataResult.Data = dataImageGallery;
            if (dataImageGallery == null)
                return true;

            return !SameContent(file, new FileInfo(ImageGalleryHelper.ImageCRUDFileName(identity, dataImageGallery)));
        }

        private static IDataImageGallery SelectByOrgFileName(IWSIdentity identity, string orgFileName, string categoryName)
        {
            ImageGalleryCRUDServices service = Helpers.InnerServicesHelper.ImageGalleryCRUDServices();
            try
            {
                using (ITCEqualExpression expOrgFileName = new ITCEqualExpression("OrgFileName", orgFileName))
                {
                    IITCCritere critere = expOrgFileName;
                    if (!STRUtils.IsNullOrEmpty(categoryName))
                        critere = new ITCAndJunction(expOrgFileName, new ITCEqualExpression("CategoryName", categoryName));
                    IList<IDataImageGallery> list = service.Select(identity, critere);
                    return CollectionUtils.IsElementListe(list) ? list[0] : null;
                }
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }

        private static bool SameContent(FileInfo source, FileInfo copy)
        {
            if (!copy.Exists || copy.Length != source.Length)
                return false;
            byte[] a = File.ReadAllBytes(source.FullName);
            byte[] b = File.ReadAllBytes(copy.FullName);
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                    return false;
            }
            return true;
        }
        #endregion
    }
}
