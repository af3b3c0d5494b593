/*
 * Lists the keys for image gallery entries: name, file name, original file name, category, image
 * source and file size.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class ImageGalleryFieldsName
    {
        public const String Name = "Name";
        public const String FileName = "FileName";
        public const String OrgFileName = "OrgFileName";
        public const String CategoryID = "CategoryID";
        public const String CategoryName = "CategoryName";
        /// <summary>
        /// CatagoryEntityName is a dotted path, "Category.Name", unlike CategoryName, which is the
        /// flat key "CategoryName".
        /// </summary>
        public const String CatagoryEntityName = "Category.Name";
        public const String ImageSource = "ImageSource";
        public const String FileSize = "FileSize";
    }
}
