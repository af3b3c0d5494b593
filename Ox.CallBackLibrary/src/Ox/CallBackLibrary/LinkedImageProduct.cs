/*
 * Works out which products an image file belongs to, per store-view language, and prepares the
 * image for attaching. The constructor derives a SKU from the file name, fetches the shop product
 * and the full product for each language, and then clears or tidies their image lists. When
 * renaming parameters are given, it copies the file under a name built from product properties.
 * LinkImageProductCollection then merges instances and saves the products, and DeleteTempFile
 * removes the copies made here.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Ox.CommonApplicationServices;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices.Helpers;

namespace Ox.CallBackLibrary
{
    public class LinkedImageProduct
    {
        #region property

        #region private


        private readonly object ObjectSync = new object();

        /// <summary>
        /// The file as passed in; renamed copies are always made from this path.
        /// </summary>
        private ImageFileList sourceImageFile;

        /// <summary>
        /// Maps each language to the ImageFileList used for it: the source file at first, replaced
        /// by the renamed copy once BuildNameAndCopy runs for that language.
        /// </summary>
        private Hashtable dicImageList;

        /// <summary>
        /// Only languages where both product lookups return results get entries here and in
        /// linkedFullProduct.
        /// </summary>
        private Dictionary<string, DataPlugProductEntity> linkedProduct;
        private Dictionary<string, DataPlugProductEntity> linkedFullProduct;
        private Dictionary<string, ImagesListIdEntity> imageListIdEntities;
        /// <summary>
        /// Set once a copy is created, so DeleteTempFile knows there are files to remove.
        /// </summary>
        private bool tempImage;
        private string imageSuffixeSeparator;

        private string[] renamingParameters;
        /// <summary>
        /// The last part of the file name split on the separator, if the name splits at all; it is
        /// appended after an underscore to renamed files.
        /// </summary>
        private string suffixe;

        #endregion

        /// <summary>
        /// returns product assigned to boutique
        /// </summary>
        public Dictionary<string, DataPlugProductEntity> LinkedProduct { get { return linkedProduct; } }

        /// <summary>
        /// returns product builded to boutique or retailcatalog
        /// </summary>
        public Dictionary<string, DataPlugProductEntity> LinkedFullProduct { get { return linkedFullProduct; } }

        public Hashtable DicImageList
        {
            get { return dicImageList; }
        }

        #endregion

        #region method

        #region public

        /// <summary>
        /// extract product from given shop(boutique or retail) and storeview language
        /// </summary>
        /// <param name="identity">context</param>
        /// <param name="languages">current store view codes</param>
        /// <param name="image">image to attach</param>
        /// <param name="mappingParmeters">renaming parameters</param>
        /// <param name="imageProductSettings">Deleting existing image option</param>
        /// <param name="suffixeSeparator">suffixe of images (for two or more product linked to one image)</param>
        public LinkedImageProduct(IWSIdentity identity, string[] languages, ImageFileList image, string[] mappingParmeters, ImageProductSettings imageProductSettings, string suffixeSeparator)
        {
            System.Threading.Monitor.Enter(ObjectSync);

            renamingParameters = mappingParmeters;

            dicImageList = new Hashtable();

            imageListIdEntities = new Dictionary<string, ImagesListIdEntity>();

            sourceImageFile = image;

            linkedProduct = new Dictionary<string, DataPlugProductEntity>();

            linkedFullProduct = new Dictionary<string, DataPlugProductEntity>();

            imageSuffixeSeparator = suffixeSeparator;



            using (ProductApplicationService productApplicationService = new ProductApplicationService())
            {
                // When the name splits into more than one part, the suffix is the last part and
                // the SKU is everything before the last separator; for example, name "A_B_2" with
                // separator "_" gives SKU "A_B".
                string imageNameSansExt = image.FileName.ExtractFileNameSansExt();
                string[] images = imageNameSansExt.StringToArrayString(imageSuffixeSeparator);
                string imgNameSansSuffixe=string.Empty;
                if (images.Length > 1)
                {
                    suffixe = images[images.Length-1];
                    imgNameSansSuffixe = imageNameSansExt.Substring(0, imageNameSansExt.LastIndexOf(imageSuffixeSeparator));
                }
                else
                {
                    imgNameSansSuffixe = images[0];
                }

                foreach (string language in languages)
                {

                    // A repeated language code throws here, because both dictionaries are filled
                    // with Add.
                    dicImageList.Add(language, image);

                    imageListIdEntities.Add(language, (ImagesListIdEntity)EntityFactories.ImagesListIdFactory.NewImagesListIdEntity());

                    // Each '¤' in the name is turned into '/' before it is compared with ItemSKU.
                    var critere =
                        new ITCEqualExpression("ItemSKU", imgNameSansSuffixe.Replace('¤', '/')
                                );



                    // Both lookups use the same filter and differ only in the last flag; the first
                    // result feeds LinkedProduct and the second feeds LinkedFullProduct, and only
                    // the first match of each is kept.
                    IList<DataPlugProductEntity> productFromShop = productApplicationService.GetProducts(identity, language, critere, false, true);
                    IList<DataPlugProductEntity> productsFull = productApplicationService.GetProducts(identity, language, critere, false, false);

                    if (productFromShop.Count > 0 && productsFull.Count > 0)
                    {
                        if (!linkedProduct.ContainsKey(language))
                            linkedProduct.Add(language, null);

                        if (!linkedFullProduct.ContainsKey(language))
                            linkedFullProduct.Add(language, null);

                        linkedProduct[language] = productFromShop[0];
                        linkedFullProduct[language] = productsFull[0];
                        // With DeletingExistingImage set, stored images are deleted in the
                        // database for each of the two product ids that has any, and both
                        // in-memory lists are emptied.
                        if (imageProductSettings.DeletingExistingImage)
                        {

                            if (linkedProduct[language].ImageListIdCount() > 0)
                                productApplicationService.DeleteImagesInDB(linkedProduct[language].Id, language, identity);

                            linkedProduct[language].RemoveAllFromImageListId();
                            if (linkedFullProduct[language].ImageListIdCount() > 0)
                                productApplicationService.DeleteImagesInDB(linkedFullProduct[language].Id, language, identity);

                            linkedFullProduct[language].RemoveAllFromImageListId();
                        }
                        else
                        {
                            // Otherwise only entries with no thumbnail, main or zoom file name are
                            // dropped, and walking backwards keeps the indexes valid; for example,
                            // [empty, a.jpg, empty] loses index 2 and then index 0, leaving
                            // [a.jpg].
                            for (int i = linkedProduct[language].ImageListIdCount() - 1; i >= 0; i--)
                            {
                                ImagesListIdEntity imageList = linkedProduct[language].ImagesList[i];

                                if (string.IsNullOrEmpty(imageList.ThumbnailImgFileName)
                                    && string.IsNullOrEmpty(imageList.ImgFileName)
                                    && string.IsNullOrEmpty(imageList.ZoomImgFileName))
                                {
                                    linkedProduct[language].RemoveImagesListIdAt(i);
                                }
                            }

                            for (int i = linkedFullProduct[language].ImageListIdCount() - 1; i >= 0; i--)
                            {
                                ImagesListIdEntity imageList = linkedFullProduct[language].ImagesList[i];

                                if (string.IsNullOrEmpty(imageList.ThumbnailImgFileName)
                                    && string.IsNullOrEmpty(imageList.ImgFileName)
                                    && string.IsNullOrEmpty(imageList.ZoomImgFileName))
                                {
                                    linkedFullProduct[language].RemoveImagesListIdAt(i);
                                }
                            }


                        }

                        // The first two checks already hold at this point, so a renamed copy is
                        // made only when renaming parameters are present.
                        if (linkedFullProduct.Count != 0 && productFromShop.Count > 0 && renamingParameters.Length != 0)
                            BuildNameAndCopy(language);
                    }


                }


            }
        }

        /// <summary>
        /// Returns the name of category 1, 2 or 3 of the full product for the language, chosen by
        /// "Cat1", "Cat2" or "Cat3"; any other key, an unknown language or a missing category gives
        /// null.
        /// </summary>
        public string GetCategory(string catIdentification,string language)
        {
            if (linkedFullProduct != null && linkedFullProduct.ContainsKey(language))
            {
                switch (catIdentification)
                {
                    case "Cat1":
                        if (linkedFullProduct[language].Category1!=null)
                            return linkedFullProduct[language].Category1.Name;
                        break;
                    case "Cat2":
                        if (linkedFullProduct[language].Category2 != null)
                            return linkedFullProduct[language].Category2.Name;
                        break;
                    case "Cat3":
                        if (linkedFullProduct[language].Category3 != null)
                            return linkedFullProduct[language].Category3.Name;
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Acts only after BuildNameAndCopy made a copy, and then deletes the file of every entry
        /// in dicImageList.
        /// </summary>
        public void DeleteTempFile()
        {
            if (tempImage)
                foreach (var image in dicImageList.Values)
                {
                    ((ImageFileList)image).FileInfo.Delete();
                }
        }

        #endregion

        #region private

        /// <summary>
        /// Builds the target name from the renaming parameters, copies the source file under it in
        /// the source directory, and points this language's entry at the new file.
        /// </summary>
        private void BuildNameAndCopy(string language)
        {
            string fileName = BuildingImageName(language);

            ImageFileList imageFile = (ImageFileList)dicImageList[language];


            fileName = Misc.BuildImageFileName(fileName);

            // If no name was built, the current file name is kept; otherwise the path is the
            // source directory, the name, an optional "_" plus suffix, and the extension, so name
            // "RED" with suffix "2" gives dir\RED_2 followed by the extension.
            string newFileName = fileName == null ? imageFile.FileName : sourceImageFile.FileName.ExtractDirFileName() + "\\" + fileName + (suffixe != null ? "_" + suffixe : "") + imageFile.FileName.ExtractExtFileName();

            FileInfo fileInfo = null;

            if (newFileName != null)
            {
                // A name equal to the source needs no copy. An existing target file is reused
                // rather than overwritten, and tempImage is set only when a copy is actually made.
                if (newFileName != sourceImageFile.FileName)
                {
                    if (!newFileName.Exists())
                    {
                        fileInfo = DirUtils.CopyFile(sourceImageFile.FileName, newFileName, true);
                        tempImage = true;
                    }
                    else
                    {
                        fileInfo = new FileInfo(newFileName);
                    }

                    // The new entry keeps the original SourceRefFilePath but takes the copy's
                    // directory.
                    dicImageList[language] = new ImageFileList(fileInfo, imageFile.SourceRefFilePath, fileInfo.DirectoryName); //we update the file path to the new direction

                }
            }
        }

        /// <summary>
        /// The name stops growing once it reaches 90 characters, but each mapping is appended
        /// whole, so the result can exceed 90.
        /// </summary>
        const byte cst_maxfileLength = 90;

        /// <summary>
        /// Configured renaming
        /// </summary>
        /// <returns>build name of image</returns>
        private string BuildingImageName(string language)
        {
            string fileName = null;

            if (renamingParameters != null)
            {
                var properties = typeof(DataPlugProductEntity).GetProperties();

                foreach (var mapping in renamingParameters)
                {
                    if (!mapping.IsNullOrEmpty())
                    {
                        // An exception while reading a value, such as a null sub-object, skips
                        // only this mapping and the rest still run.
                        try
                        {
                            var nameProperty = mapping;
                            bool hasEmbeded = false;

                            // Only the first two dot-separated parts are used; anything after a
                            // second dot is ignored.
                            if (mapping.Contains("."))
                            {
                                nameProperty = mapping.Split('.')[0];
                                hasEmbeded = true;
                            }
                            if (fileName == null || fileName.Length < cst_maxfileLength)
                            {
                                bool unknown = false;

                                foreach (var propertyInfo in properties)
                                {
                                    if (propertyInfo.Name == nameProperty)
                                    {
                                        object obj = propertyInfo.GetValue(linkedFullProduct[language], null);

                                        if (!hasEmbeded)
                                        {
                                            // Non-string values add nothing, because 'as string'
                                            // yields null and appending null leaves the name
                                            // unchanged.
                                            fileName += obj as string;
                                        }
                                        else
                                        {
                                            var mappingEmbeded = mapping.Split('.')[1];

                                            foreach (var pi in obj.GetType().GetProperties())
                                            {
                                                if (pi.Name == mappingEmbeded)
                                                {
                                                    fileName += pi.GetValue(obj, null) as string;
                                                }
                                            }
                                        }

                                        // A true value here means the mapping matched a property;
                                        // when no property matched, the mapping text itself is
                                        // appended.
                                        unknown = true;
                                    }
                                }

                                if (!unknown)
                                    fileName += mapping;
                            }
                        }
                        catch
                        {
                        }
                    }
                }



                // A null or empty result is returned unchanged; otherwise GetValidFileName is
                // applied to the whole name.
                fileName = !fileName.IsNullOrEmpty() ? fileName.GetValidFileName() : fileName;

                
            }

            return fileName;


        }



        #endregion

        #region properties

        /// <summary>
        /// Per-language image-list entities created in the constructor;
        /// LinkImageProductCollection.Add reads the file names to attach from them.
        /// </summary>
        public Dictionary<string, ImagesListIdEntity> ImageListEntities
        {
            get { return imageListIdEntities; }
        }

        #endregion
        #endregion
    }
}
