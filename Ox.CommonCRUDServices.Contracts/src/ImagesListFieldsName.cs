/*
 * Holds string constants whose values equal their own names. Code can use them for image-list
 * field names and for the two operation names at the end without repeating literals.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public static class ImagesListFieldsName
    {
        /// <summary>
        /// Because these are const, their values are copied into each calling assembly at compile
        /// time, so changing one means rebuilding those assemblies.
        /// </summary>
        public const string CCode = "CCode";

        public const string ParentID = "ParentID";

        public const string ThumbnailImgFileName = "ThumbnailImgFileName";

        public const string ImgFileName = "ImgFileName";

        public const string ZoomImgFileName = "ZoomImgFileName";

        public const string Position = "Position";

        public const string ImgWidth = "ImgWidth";

        public const string ThumbnailImgWidth = "ThumbnailImgWidth";

        public const string ZoomWidth = "ZoomWidth";

        public const string ZoomHeight = "ZoomHeight";

        public const string ThumbnailChangeMode = "ThumbnailChangeMode";

        public const string ImgHeight = "ImgHeight";

        /// <summary>
        /// Like the field names, DeleteImagesList and UpdateImagesList have values equal to their
        /// own names.
        /// </summary>
        public const string DeleteImagesList = "DeleteImagesList";

        public const string UpdateImagesList = "UpdateImagesList";
    }
}
