/*
 * Builds file paths for gallery images under the identity's desktop data path, and converts an
 * image file name to and from a path relative to a reference folder. The CRUD name places the
 * record Id between the base name and the extension, except when dynamic images are on. The source
 * name has no Id. GetRelPathFileName removes the reference folder prefix, and GetOrgFileName puts
 * it back.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Ressources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;

namespace Ox.WinCRUDServices.Helpers
{
    public class ImageGalleryHelper
    {

        public static string ImageCRUDFileName(IWSIdentity identity, IDataImageGallery dataImageGallery)
        {
            // With dynamic images on, the original file name is appended unchanged and no Id is
            // inserted.
            if (General.IsDynamicImages == true)
            {
                return Misc.DeskTopDataPathFileName(identity) + dataImageGallery.OrgFileName;
            }

            // Name, when not null, supplies the base name; the extension always comes from
            // OrgFileName. For example, Name "shoe.png", OrgFileName "a.jpg" and Id 7 give the
            // prefix plus "shoe.7.jpg".
            return Misc.DeskTopDataPathFileName(identity) + string.Format("{0}.{1}{2}", dataImageGallery.Name != null ? FilesUtils.ExtractFileNameSansExt(dataImageGallery.Name) : FilesUtils.ExtractFileNameSansExt(dataImageGallery.OrgFileName), ((IData)dataImageGallery).Id, FilesUtils.ExtractExtFileName(dataImageGallery.OrgFileName));
        }

        public static string ImageCRUDFileName(IWSIdentity identity, string srcFileName)
        {
            // A "*" stands where the Id would be, so "shoe.jpg" gives the pattern "shoe.*.jpg",
            // which matches the Id-stamped names built above.
            return Misc.DeskTopDataPathFileName(identity) + string.Format("{0}.*{1}", FilesUtils.ExtractFileNameSansExt(srcFileName), FilesUtils.ExtractExtFileName(srcFileName));
        }

        public static string ImageSourceFileName(IWSIdentity identity, IDataImageGallery dataImageGallery)
        {
            return Misc.DeskTopDataPathFileName(identity) + string.Format("{0}{1}", dataImageGallery.Name != null ? FilesUtils.ExtractFileNameSansExt(dataImageGallery.Name) : FilesUtils.ExtractFileNameSansExt(dataImageGallery.OrgFileName), FilesUtils.ExtractExtFileName(dataImageGallery.OrgFileName));
        }

        public static string TemporaryAdditionalMainImageCRUDFileName(string imageFileName)
        {
            return FilesUtils.ExtractFileNameSansExt(imageFileName) + "-main";
        }

        public static string TemporaryAdditionalZoomImageCRUDFileName(string imageFileName)
        {
            return FilesUtils.ExtractFileNameSansExt(imageFileName) + "-zoom";
        }

        public static string TemporaryAdditionalThumbnailImageCRUDFileName(string imageFileName)
        {
            return FilesUtils.ExtractFileNameSansExt(imageFileName) + "-thumb";
        }

        public static string GetRelPathFileName(string OrgFileName, string RefPathFile)
        {
            string strRelPathFileName = OrgFileName;

            if (!STRUtils.IsNullOrEmpty(RefPathFile))
            {
                // The match is case-insensitive and may be found anywhere in OrgFileName.
                // Everything up to the end of the match is deleted, then TrimSpe trims
                // backslashes. For example, "C:\Img\a\b.jpg" with reference "C:\Img" gives
                // "a\b.jpg".
                int pos = STRUtils.PosIgnoreCase(OrgFileName, RefPathFile);
                // Without a match, the original name is returned unchanged.
                if (pos >= 0)
                {
                    strRelPathFileName = STRUtils.Delete(OrgFileName, 0, pos + RefPathFile.Length);
                    strRelPathFileName = STRUtils.TrimSpe(strRelPathFileName, @"\");
                }
            }

            return strRelPathFileName;
        }

        public static string GetRelPathFileName(DataImageGallery dataImageGallery)
        {
            return GetRelPathFileName(dataImageGallery.OrgFileName, dataImageGallery.RefPathFile);
        }

        /// <summary>
        /// Donne le nom complet 
        /// </summary>
        /// <param name="dataImageGallery"></param>
        /// <returns></returns>
        public static string GetOrgFileName(DataImageGallery dataImageGallery)
        {
            // Without a reference path, FileName is returned as is.
            string strOrgFileName = dataImageGallery.FileName;

            if (!STRUtils.IsNullOrEmpty(dataImageGallery.RefPathFile))
            {
                // The reference folder is prefixed when FileName does not exist or has no
                // directory part.
                if (!FilesUtils.Exists(dataImageGallery.FileName) || STRUtils.IsNullOrEmpty(FilesUtils.ExtractDirFileName(dataImageGallery.FileName)))
                {
                    strOrgFileName = DirUtils.CompleteDirName(dataImageGallery.RefPathFile);
                    strOrgFileName += dataImageGallery.FileName;
                }
            }

            return strOrgFileName;
        }
    }
}
