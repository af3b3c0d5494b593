/*
 * Imports product images while product rows are mapped. For each row, DoOnCallBack takes the image
 * file named in the row. If the row names none, it searches the source folder for files named
 * after the ItemSKU, and passes each file to TransformImage. With transformation off, GetImage
 * uploads the file straight to the image gallery. With transformation on, the file is copied
 * locally and run through an OxTransformationImage. The DoStart, DoProgress and DoCompleted
 * handlers upload each produced variant and write its file name into the product's image fields.
 * DoInitCallBack (or deserialization) must load the transformation before rows arrive.
 * _imageCategory, set per image by TransformImage and read by DoProgress, is shared state.
 */
namespace Ox.CallBackLibrary
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Threading;
    using IxdeNia.Sys.ITCData.Data;
    using IxdeNia.Sys.ITCData.Data.Expression;
    using IxdeNia.Sys.Utils;
    using Ox.CallBackLibrary.Rules;
    using static Ox.CommonApplicationServices.EntityFactories;
    using Ox.CommonApplicationServices.ValidatorClasses;
    using Ox.CommonCRUDServices.Contracts;
    using Ox.Sys.Helper;
    using Ox.Sys.ModelException;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxSecurity.OxPrincipal;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.Helpers;
    using Ox.Sys.OxServices.OxDrawing;
    using Ox.WinApplicationServices.Contracts;
    using Ox.WinApplicationServices.Services;
    using Ox.WinApplicationServices.WinEntity;
    using Ox.WinCRUDServices;
    using Ox.WinCRUDServices.Helpers;
    using Ox.WinCRUDServices.Services;

    /// <summary>
    /// The class is serializable, so every field not marked NonSerialized is stored with the
    /// instance. The transformation object is not stored; the OnDeserialized handler loads it
    /// again.
    /// </summary>
    [CheckContextCallBack(typeof(IContextImageCallBack))]
    [CallBackLibrary]
    [Serializable]
    //Callback en lecture et écriture
    public sealed class OxItemImageCallBack : AbstractCallBackLibrary<IContextImageCallBack>, IComparable
    {
        #region Constants
        /// <summary>
        /// Keys inside a structured category string. A level holds three parts joined by "[|]"
        /// (Name, Img, Desc), each key followed by its value, and levels are joined by "[/]".
        /// GetCategoryTree turns such a string into a backslash path built from the Name values.
        /// </summary>
        const string STR_Name = "Name[=]";
        const string STR_OPOR = "[|]";
        const string STR_SubCat = "\\";
        const string STR_Img = "Img[=]";
        const string STR_Desc = "Desc[=]";
        /// <summary>
        /// This single limit serves three purposes. It is the maximum number of category levels
        /// GetAllCategories accepts, the number of image slots (ImagesList indexes 0 to 9) filled
        /// in zoom mode, and the largest numeric file name suffix DoOnCallBack accepts.
        /// </summary>
        const byte cst_MaxCategoryProductFolder = 10;
        /// <summary>
        /// Character budget for a file name built from the naming parameters in BuildingImageName,
        /// before the zoom suffix is appended.
        /// </summary>
        const byte cst_maxfileLength = 90;
        /// <summary>
        /// Separator between category levels in a structured category string.
        /// </summary>
        const string STR_Constant2 = "[/]";
        /// <summary>
        /// Suffix appended by BuildingImageName for each zoom field; ZoomImgFileName gets "_1" and
        /// ZoomImgFileName10 gets "_10".
        /// </summary>
        const string STR__ZIMGFILE1 = "_1";
        const string STR__ZIMGFILE2 = "_2";
        const string STR__ZIMGFILE3 = "_3";
        const string STR__ZIMGFILE4 = "_4";
        const string STR__ZIMGFILE5 = "_5";
        const string STR__ZIMGFILE6 = "_6";
        const string STR__ZIMGFILE7 = "_7";
        const string STR__ZIMGFILE8 = "_8";
        const string STR__ZIMGFILE9 = "_9";
        const string STR__ZIMGFILE10 = "_10";
        /// <summary>
        /// Message formats for CheckAndCast (entity) and _transformationImage_DoStart
        /// (args.Argument). The {0} placeholder receives the actual type name and {1} the expected
        /// type name.
        /// </summary>
        const string STR_EntityIsNull = "entity is Null";
        const string STR_EntityNot = "entity({0}) not {1}";
        const string STR_ArgsArgumentIsNull = "args.Argument is Null";
        const string STR_ArgsArgumentNot = "args.Argument({0}) not {1}";
        #endregion

        #region Field
        /// <summary>
        /// Monitor object entered in _transformationImage_DoStart and released in
        /// _transformationImage_DoCompleted. One transformation run holds it from start to
        /// completion.
        /// </summary>
        object ObjectSync = new object();
        /// <summary>
        /// Not serialized. Load_TransformationImage rebuilds it, either by cloning the context's
        /// transformation or by loading a settings file, and subscribes the three handlers.
        /// </summary>
        [NonSerialized]
        OxTransformationImage _transformationImage;

        //Import de fichier zipping :
        string[] _namingParams;

        //Catégorie
        string _sourceImagePath;
        /// <summary>
        /// Root folder used by GetCategoryName. When set, an image's category is the subfolder path
        /// between this root and the image file, and it takes precedence over the mapped column and
        /// Category1.
        /// </summary>
        string _refFilePath;
        /// <summary>
        /// Name of a source column whose row value becomes the image category when no reference
        /// path is set.
        /// </summary>
        string _mappedItemcategory;
        /// <summary>
        /// Category for the image being processed. TransformImage resets and computes it before
        /// SaveTransformation, and the SaveTransformation branch of DoProgress reads it when
        /// uploading each produced file.
        /// </summary>
        string _imageCategory;

        //Image :
        bool _importImage;
        /// <summary>
        /// When true, DoProgress puts each produced file name in the first empty slot of
        /// ImagesList, not in the slot named by identifProductFieldImage.
        /// </summary>
        bool _autoFileName;
        bool _TransformeImage;
        /// <summary>
        /// Set in DoInitCallBack from whether the schema maps SmallImgFileName. When true,
        /// SetImageFileName leaves BigImgFileName alone for the first zoom image.
        /// </summary>
        bool _smallImgFileNameIsMapped;
        #endregion

        #region Serialized Field
        /// <summary>
        /// Selects the path an image takes. False means GetImage uploads the file directly. True
        /// means TransformImage runs the transformation and the handlers upload each variant.
        /// </summary>
        bool _applyTransformation;
        /// <summary>
        /// Not serialized, so it is false after deserialization; the constructor sets it to true.
        /// TransformImage ORs it with the image difference test to set UpdateImageGallery, so while
        /// it is true every transformed image is uploaded again.
        /// </summary>
        [NonSerialized]
        bool _forceTransformation;
        /// <summary>
        /// Not serialized, so it is false after deserialization. While false,
        /// Load_TransformationImage prefers a clone of the context's transformation over loading a
        /// settings file.
        /// </summary>
        [NonSerialized]
        bool _isScheduled;
        /// <summary>
        /// Name of the product member this instance fills, such as "BigImgFileName",
        /// "SmallImgFileName" or "ZoomImgFileName3". Every switch in the class branches on it. It
        /// also forms Name, and it selects the zoom slot and the file name suffix.
        /// </summary>
        string identifProductFieldImage;
        /// <summary>
        /// Chooses which transformation settings file Load_TransformationImage reads when it does
        /// not clone the context's transformation.
        /// </summary>
        bool _useForOpenScript;
        #endregion

        #region internal static method
        //Met en forme le nom la catégorie linéaire, attribut Name de la catégorie
        internal static string CategoryItem(string[] extendedCategory, string keyValue)
        {
            //Selon la macro l'Item retourné est soit le nom soit l'image

            for (int i = 0; i < extendedCategory.Length; i++)
            {
                // Each part is split on the key. A part that yields exactly two pieces holds the
                // key, and its second piece (the value after the key) is returned at once. The
                // first matching part wins.
                string[] catItem = STRUtils.StringToArrayString(extendedCategory[i], keyValue, StringSplitOptions.None, true);
                if (catItem.Length == 2)
                    return catItem[1].ToString();
            }

            // No part contains the key as a separable prefix, so the caller treats the level as
            // nameless.
            return null;
        }


        //Met en forme le nom de la catégorie
        internal static string GetAllCategories(string[] categories)
        {
            // More than ten levels gives null, and GetCategoryTree then falls back to the raw
            // category string.
            if (categories.Length <= cst_MaxCategoryProductFolder)
            {
                string cat = null;
                foreach (string str in categories)
                {
                    // Only a level that splits into exactly three attributes contributes. Levels
                    // with any other shape are skipped silently.
                    string[] catgoryItem = STRUtils.StringToArrayString(str, STR_OPOR);
                    if (catgoryItem.Length == 3)
                    {
                        //Il s'agt d'un catégory item, format Name --> Image --> Description
                        //Récupération de l'attribut nom de la catégorie
                        string it = CategoryItem(catgoryItem, STR_Name);
                        // Levels without a usable Name value are skipped. Suppose the first level
                        // has Name "Shoes", the second has none and the third has "Boots". Then
                        // cat becomes "Shoes", then "Shoes\Boots".
                        if (!STRUtils.IsNullOrEmptyOrWhiteSpace(it))//Extraction du nom de la 1 ère catégorie
                        {
                            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(cat))
                                cat += STR_SubCat;
                            cat += it;
                        }
                    }
                }
                // Null when no level produced a name.
                return cat;
            }
            return null;
        }


        //Met en forme la catégorie, si il s'agt d'un nom d'image (zoom en particulier)
        internal static string GetCategoryTree(string categoryName)
        {
            // A null or blank name is returned unchanged.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(categoryName))
            {
                string[] catTabNameString = STRUtils.StringToArrayString(categoryName, STR_Constant2, StringSplitOptions.None, true);
                // The structured parse runs only when the string has several "[/]" levels or
                // contains any of the three keys. A plain name such as "Shoes" is returned as it
                // is.
                if (catTabNameString.Length > 1 ||
                    STRUtils.Contains(categoryName, STR_Name) ||
                    STRUtils.Contains(categoryName, STR_Img) ||
                    STRUtils.Contains(categoryName, STR_Desc))
                {
                    // If parsing yields no name (too many levels, or no Name values), the original
                    // string is returned.
                    string allCategories = GetAllCategories(catTabNameString);
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(allCategories))
                        return allCategories;
                }
            }
            return categoryName;
        }


        //Retourne la catégorie 
        /// <summary>
        /// Return Category
        /// </summary>
        internal static string GetCategory(OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
        {
            // The first category with a non-blank name wins, checked in the order Category1,
            // Category2, Category3. A product with none of them gets the resource text Misc.
            DataPlugProductEntity productEntity = CheckAndCast(args.CurrentEntity);
            if (productEntity.Category1 != null && !STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.Category1.Name))
                return GetCategoryTree(productEntity.Category1.Name);
            if (productEntity.Category2 != null && !STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.Category2.Name))
                return GetCategoryTree(productEntity.Category2.Name);
            if (productEntity.Category3 != null && !STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.Category3.Name))
                return GetCategoryTree(productEntity.Category3.Name);
            return Ox.CallBackLibrary.Resources.SR.Misc;
        }

        /// <summary>
        /// Casts the mapped entity to DataPlugProductEntity. Both a null entity and a wrong type
        /// raise OxArgumentNullException; only the message differs.
        /// </summary>
        internal static DataPlugProductEntity CheckAndCast(object entity)
        {
            DataPlugProductEntity productEntity = entity as DataPlugProductEntity;
            if (!(entity is DataPlugProductEntity))
            {
                if (entity == null)
                    throw new OxArgumentNullException(STR_EntityIsNull);
                throw new OxArgumentNullException(string.Format(STR_EntityNot, entity.GetType().FullName, typeof(DataPlugProductEntity).FullName));
            }
            return productEntity;
        }


        //copie l'image source dans le répertoire destination 
        private static IResult ImportImageFile(ImageFileList imageFileInfo, string imageSource, string categoryName, string outputFileName, bool startSession)
        {
            {
                // Wraps the file in a gallery entity and validates it first. An invalid file, or a
                // status other than 200, is returned as an error naming the file, before the
                // gallery service is created.
                using (DataPlugImageGalleryEntity plugImageGalleryEntity = new DataPlugImageGalleryEntity(imageFileInfo.SourceRefFilePath, imageFileInfo.FileInfo))
                {
                    using (IResult result = ServiceValidatorHelper.ValidateEntity(plugImageGalleryEntity))
                    {
                        if (result.IsError || result.StatusCode != 200)//Pas d'image valide
                            return ResultServiceHelper.FormatNewError("{0} : {1}", result.ErrorDetails, imageFileInfo.FileInfo.FullName);

                        //Service
                        using (ImageGalleryApplicationService imageGalleryApplicationService = new ImageGalleryApplicationService(imageFileInfo.SourceRefFilePath))
                        {
                            try
                            {
                                // A new category entity is always assigned. Its Name is set only
                                // for a non-null categoryName.
                                plugImageGalleryEntity.Category = (Ox.CommonApplicationServices.CategoryEntity)CategoryFactory.NewCategoryEntity();
                                if (categoryName != null)
                                    plugImageGalleryEntity.Category.Name = categoryName;
                                // DoProgress passes null for outputFileName, while GetImage passes
                                // the name built from the naming parameters.
                                plugImageGalleryEntity.Name = outputFileName;
                                // Uploads the file under the current identity. startSession is
                                // passed through unchanged; both callers pass true.
                                IDataResult<int> dataResult = imageGalleryApplicationService.UpdateFile(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity, imageFileInfo.FileInfo, imageFileInfo.SourceRefFilePath, plugImageGalleryEntity, startSession);
                                // Only an OK result is handed back. Otherwise the result is
                                // released and null is returned to the caller.
                                if (ResultServiceHelper.IsOkMode(dataResult))
                                    return dataResult;
                                ClassUtils.FreeAndNull(ref dataResult);
                                return null;
                            }
                            catch (Exception e)
                            {
                                throw e;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Override method
        /// <summary>
        /// Frees the transformation only if it is not already disposing. The base disposal runs in
        /// finally, so it still happens if freeing throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                if (_transformationImage != null && !_transformationImage.ITCDisposing)
                    ClassUtils.FreeAndNull(ref _transformationImage);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        /// <summary>
        /// Runs when a transformation starts for a product. It takes the ObjectSync monitor, which
        /// DoCompleted releases, and makes sure ImagesList has slots for DoProgress to write into.
        /// Any argument that is not a DataPlugProductEntity raises OxArgumentNullException.
        /// </summary>
        private void _transformationImage_DoStart(object sender, DoStartTransformationImageArgs args)
        {
            Monitor.Enter(ObjectSync);
            DataPlugProductEntity productEntity = args.Argument as DataPlugProductEntity;
            if (productEntity != null)
            {
                // In zoom mode DoProgress and the Set methods index ImagesList[0] to [9], so ten
                // empty slots are created.
                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(identifProductFieldImage))//en zoom
                {
                    // Slots are added only when the list is empty. A second transformation for the
                    // same product keeps the names already stored.
                    if (productEntity.ImageListIdCount() == 0)
                    {
                        for (int i = 0; i < cst_MaxCategoryProductFolder; i++)
                            productEntity.AddToImagesListId("", "", "");
                    }
                }
                else
                {
                    // Outside zoom mode, one empty slot is appended on every start.
                    productEntity.AddToImagesListId("", "", "");
                }
            }
            else
            {
                if (args.Argument == null)
                    throw new OxArgumentNullException(STR_ArgsArgumentIsNull);
                throw new OxArgumentNullException(string.Format(STR_ArgsArgumentNot, args.Argument.GetType().FullName, typeof(DataPlugProductEntity).FullName));
            }
        }

        /// <summary>
        /// Writes the large (zoom) file name into the slot that the target field names:
        /// "ZoomImgFileName4" goes to ImagesList[3]. For the first zoom field the product's own
        /// ZoomImgFileName is set too. Field names not listed are ignored.
        /// </summary>
        private void SetZoomImageFileName(string identifProductFieldImage, DataPlugProductEntity productEntity, string fileName)
        {
            switch (identifProductFieldImage)
            {
                case "ZoomImgFileName":
                    productEntity.ZoomImgFileName = productEntity.ImagesList[0].ZoomImgFileName = fileName;
                    break;
                case "ZoomImgFileName2":
                    productEntity.ImagesList[1].ZoomImgFileName = fileName;
                    break;
                case "ZoomImgFileName3":
                    productEntity.ImagesList[2].ZoomImgFileName = fileName;
                    break;
                case "ZoomImgFileName4":
                    productEntity.ImagesList[3].ZoomImgFileName = fileName;
                    break;
                case "ZoomImgFileName5":
                    productEntity.ImagesList[4].ZoomImgFileName = fileName;
                    break;
                case "ZoomImgFileName6":
                    productEntity.ImagesList[5].ZoomImgFileName = fileName;
                    break;
                case "ZoomImgFileName7":
                    productEntity.ImagesList[6].ZoomImgFileName = fileName;
                    break;
                case "ZoomImgFileName8":
                    productEntity.ImagesList[7].ZoomImgFileName = fileName;
                    break;
                case "ZoomImgFileName9":
                    productEntity.ImagesList[8].ZoomImgFileName = fileName;
                    break;
                case "ZoomImgFileName10":
                    productEntity.ImagesList[9].ZoomImgFileName = fileName;
                    break;
            }
        }

        /// <summary>
        /// Writes the main image file name. For the zoom fields it writes ImagesList[n].ImgFileName
        /// in the same slot pattern as the zoom names.
        /// </summary>
        private void SetImageFileName(string identifProductFieldImage, DataPlugProductEntity productEntity, string fileName)
        {
            switch (identifProductFieldImage)
            {
                case "BigImgFileName":
                    productEntity.BigImgFileName = fileName;
                    break;
                case "ZoomImgFileName":
                    // The first zoom image is also promoted to BigImgFileName when three
                    // conditions hold: SmallImgFileName is not mapped, the product lacks a small
                    // or a big name, and the stored product has no BigImgFileName.
                    if (!_smallImgFileNameIsMapped &&
                        (STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.SmallImgFileName) || STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.BigImgFileName)) && !ImageFilesExistInDB(productEntity, fileName, "BigImgFileName"))
                        productEntity.BigImgFileName = fileName;
                    productEntity.ImagesList[0].ImgFileName = fileName;
                    break;
                case "ZoomImgFileName2":
                    productEntity.ImagesList[1].ImgFileName = fileName;
                    break;
                case "ZoomImgFileName3":
                    productEntity.ImagesList[2].ImgFileName = fileName;
                    break;
                case "ZoomImgFileName4":
                    productEntity.ImagesList[3].ImgFileName = fileName;
                    break;
                case "ZoomImgFileName5":
                    productEntity.ImagesList[4].ImgFileName = fileName;
                    break;
                case "ZoomImgFileName6":
                    productEntity.ImagesList[5].ImgFileName = fileName;
                    break;
                case "ZoomImgFileName7":
                    productEntity.ImagesList[6].ImgFileName = fileName;
                    break;
                case "ZoomImgFileName8":
                    productEntity.ImagesList[7].ImgFileName = fileName;
                    break;
                case "ZoomImgFileName9":
                    productEntity.ImagesList[8].ImgFileName = fileName;
                    break;
                case "ZoomImgFileName10":
                    productEntity.ImagesList[9].ImgFileName = fileName;
                    break;
            }
        }

        /// <summary>
        /// Writes the thumbnail file name. Both SmallImgFileName and BigImgFileName targets store
        /// it in SmallImgFileName. The zoom fields fill ImagesList[n].ThumbnailImgFileName.
        /// </summary>
        private void SetThumbnailImageFileName(string identifProductFieldImage, DataPlugProductEntity productEntity, string fileName)
        {
            switch (identifProductFieldImage)
            {
                case "SmallImgFileName":
                    productEntity.SmallImgFileName = fileName;
                    break;
                case "BigImgFileName":
                    productEntity.SmallImgFileName = fileName;
                    break;
                case "ZoomImgFileName":
                    // The first zoom thumbnail becomes SmallImgFileName only when three conditions
                    // hold: the entity has none yet, and the stored product has neither a small
                    // nor a big file name.
                    if (STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.SmallImgFileName) &&
                        !ImageFilesExistInDB(productEntity, fileName, "SmallImgFileName") &&
                        !ImageFilesExistInDB(productEntity, fileName, "BigImgFileName"))
                        productEntity.SmallImgFileName = fileName;
                    productEntity.ImagesList[0].ThumbnailImgFileName = fileName;
                    break;
                case "ZoomImgFileName2":
                    productEntity.ImagesList[1].ThumbnailImgFileName = fileName;
                    break;
                case "ZoomImgFileName3":
                    productEntity.ImagesList[2].ThumbnailImgFileName = fileName;
                    break;
                case "ZoomImgFileName4":
                    productEntity.ImagesList[3].ThumbnailImgFileName = fileName;
                    break;
                case "ZoomImgFileName5":
                    productEntity.ImagesList[4].ThumbnailImgFileName = fileName;
                    break;
                case "ZoomImgFileName6":
                    productEntity.ImagesList[5].ThumbnailImgFileName = fileName;
                    break;
                case "ZoomImgFileName7":
                    productEntity.ImagesList[6].ThumbnailImgFileName = fileName;
                    break;
                case "ZoomImgFileName8":
                    productEntity.ImagesList[7].ThumbnailImgFileName = fileName;
                    break;
                case "ZoomImgFileName9":
                    productEntity.ImagesList[8].ThumbnailImgFileName = fileName;
                    break;
                case "ZoomImgFileName10":
                    productEntity.ImagesList[9].ThumbnailImgFileName = fileName;
                    break;
            }
        }

        /// <summary>
        /// Asks the gallery whether an image with this file name already exists for the current
        /// identity. DoProgress skips the upload when it does and the product is not flagged for
        /// update.
        /// </summary>
        private bool ImageGalleryExist(string filename)
        {
            using (ImageGalleryApplicationService imageGalleryApplicationService = new ImageGalleryApplicationService())
                return imageGalleryApplicationService.ImageExist(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity, filename);
        }

        /// <summary>
        /// Checks whether the stored product already has a value in the given image column. It
        /// finds the product by ItemSKU plus Language and its extension row by ProductID, and each
        /// lookup must return exactly one row. Zero or several rows, a column other than
        /// SmallImgFileName or BigImgFileName, or any exception, all give false. A false result
        /// lets the callers write the entity's image field.
        /// </summary>
        private bool ImageFilesExistInDB(DataPlugProductEntity productEntity, string filename, string colImageMapped)
        {
            DataProductExt data = null;
            DataProduct data2 = null;
            try
            {
                using (ProductCRUDService CRUDService = new ProductCRUDService())
                {
                    using (ITCEqualExpression critere = new ITCEqualExpression("ItemSKU", productEntity.ItemSKU))
                    {
                        using (ITCEqualExpression critere2 = new ITCEqualExpression("Language", productEntity.ProductLanguage))
                        {
                            using (ITCAndExpression critere3 = new ITCAndExpression(critere, critere2))
                            {
                                IList<IDataProduct> list = CRUDService.Select(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity, critere3, null, null);
                                // Zero or more than one match by ItemSKU and Language counts as
                                // "not stored".
                                if (CollectionUtils.IsElementListe(list) && list.Count == 1)
                                {
                                    data2 = list[0] as DataProduct;
                                    using (ProductExtCRUDService productExtCRUDService = new ProductExtCRUDService())
                                    {
                                        using (ITCEqualExpression iTCEqualExpressionCategoryParentName = new ITCEqualExpression("ProductID", data2.Id))
                                        {
                                            IList<IDataProductExt> list2 = productExtCRUDService.Select(iTCEqualExpressionCategoryParentName);
                                            if (CollectionUtils.IsElementListe(list2) && list2.Count == 1)
                                            {
                                                data = list2[0] as DataProductExt;
                                                using (new ImageGalleryApplicationService()) //Check bdd
                                                {
                                                    // Only the two column names below are checked; any
                                                    // other name falls through to false.
                                                    switch (colImageMapped)
                                                    {
                                                        case "SmallImgFileName":
                                                            return !STRUtils.IsNullOrEmpty(data.SmallImgFileName);
                                                        case "BigImgFileName":
                                                            return !STRUtils.IsNullOrEmpty(data.BigImgFileName);

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copie l'image dans le répertoire temporaire
        /// </summary>
        private void _transformationImage_DoProgress(object sender, DoProgressTransformationImageArgs args)
        {
            // Handles two steps of each transformation mode. Any exception here is rethrown and
            // reaches the transformation as described below.
            try
            {
                switch (args.CurrentAction)
                {
                    // Before a mode runs, its destination is set to the current working file. The
                    // SaveTransformation step then reads the produced file from that path.
                    case TransformationImageAction.TransformationProcessing:
                        //Quel que soit le mode => permet de faire les retailles
                        args.CurrentTransformationImageMode.PathFileNameDestination = args.PathFileName;
                        break;
                    case TransformationImageAction.SaveTransformation:
                        // Save arguments that are not a DataPlugProductEntity are ignored here;
                        // only DoStart rejects them.
                        DataPlugProductEntity productEntity = args.Argument as DataPlugProductEntity;
                        if (productEntity != null)
                        {
                            //Copie au bon endroit via le service plug, 
                            //Le service doit gérer l'emplacement où copier le fichier et il doit vérifier les inclusions
                            FileInfo fileInfo = new FileInfo(args.CurrentTransformationImageMode.PathFileNameDestination);
                            // The produced file is uploaded from the user's temporary data path,
                            // with the destination's directory as the reference path.
                            ImageFileList imageFileInfo = new ImageFileList(fileInfo, Misc.DeskTopDataPathTempFileName(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity, true), FilesUtils.ExtractDirFileName(args.CurrentTransformationImageMode.PathFileNameDestination));
                            // The upload is skipped when the gallery already has a file of this
                            // name and TransformImage did not flag the product for update (image
                            // unchanged and transformation not forced).
                            if (productEntity.UpdateImageGallery || !ImageGalleryExist(FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination)))
                            {
                                // Uses the category TransformImage computed for this image, and
                                // null as the output name. A failed upload becomes an exception
                                // that carries the file name.
                                using (IResult result = ContextCallBack.ImportImageFile(imageFileInfo, FilesUtils.ExtractFileName(args.PathFileName), _imageCategory, null, true))
                                {
                                    if (result.IsError || result.StatusCode != 200)
                                        throw new Exception(string.Format("{0} : {1}", result.ErrorDetails, fileInfo.Name));
                                }
                            }
                            //est ce que c'est pour la vignette ????
                            if (args.CurrentTransformationImageMode.TagName == ContextCallBack.TagNameThumbnail)
                            {
                                //NamingFileName  *Ean*_1 pour l'image zoom
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(identifProductFieldImage))
                                {
                                    // Auto naming: the thumbnail goes into the first slot whose
                                    // thumbnail name is empty. For example, with slots 0 and 1
                                    // already filled it lands in slot 2, and the loop stops.
                                    if (_autoFileName)
                                    {
                                        for (int i = 0; i < cst_MaxCategoryProductFolder; i++)
                                        {
                                            if (STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.ImagesList[i].ThumbnailImgFileName))
                                            {
                                                productEntity.ImagesList[i].ThumbnailImgFileName = FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination);
                                                // Only a name written into slot 0 is also copied to
                                                // the product's SmallImgFileName. Later slots leave
                                                // it untouched.
                                                if (i != 0)
                                                    break;
                                                else
                                                {
                                                    productEntity.SmallImgFileName = productEntity.ImagesList[i].ThumbnailImgFileName;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Fixed naming: the slot and product field come from
                                        // identifProductFieldImage.
                                        SetThumbnailImageFileName(identifProductFieldImage, productEntity, FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination));
                                    }
                                }
                            }
                            //est ce que c'est pour l'image : ????
                            else if (args.CurrentTransformationImageMode.TagName == ContextCallBack.TagNamemMainImageMode)
                            {
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(identifProductFieldImage))
                                {
                                    // Same first-empty-slot rule for the main image. Slot 0 also
                                    // sets the product's BigImgFileName.
                                    if (_autoFileName)
                                    {
                                        for (int i = 0; i < cst_MaxCategoryProductFolder; i++)
                                        {
                                            if (STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.ImagesList[i].ImgFileName))
                                            {
                                                productEntity.ImagesList[i].ImgFileName = FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination);
                                                if (i != 0)
                                                    break;
                                                else
                                                {
                                                    productEntity.BigImgFileName = productEntity.ImagesList[i].ImgFileName;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        SetImageFileName(identifProductFieldImage, productEntity, FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination));
                                    }
                                }
                            }
                            //est ce que c'est pour l'imageM :
                            else if (args.CurrentTransformationImageMode.TagName == ContextCallBack.TagNameLargeImageMode)
                            {
                                //NamingFileName  *Ean*_1 pour l'image zoom
                                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(identifProductFieldImage))
                                {
                                    // Same first-empty-slot rule for the large image. Slot 0 also
                                    // sets the product's ZoomImgFileName.
                                    if (_autoFileName)
                                    {
                                        for (int i = 0; i < cst_MaxCategoryProductFolder; i++)
                                        {
                                            if (STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.ImagesList[i].ZoomImgFileName))
                                            {
                                                productEntity.ImagesList[i].ZoomImgFileName = FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination);
                                                if (i != 0)
                                                    break;
                                                else
                                                {
                                                    productEntity.ZoomImgFileName = productEntity.ImagesList[i].ZoomImgFileName;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        SetZoomImageFileName(identifProductFieldImage, productEntity, FilesUtils.ExtractFileName(args.CurrentTransformationImageMode.PathFileNameDestination));
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch
            {
                // The transformation records a handler's exception as its error result, which
                // SaveTransformation returns to TransformImage, so a failed upload is reported.
                throw;
            }
        }


        /// <summary>
        /// Releases the monitor taken in DoStart. Monitor.Exit must run on the thread that entered,
        /// so DoStart and DoCompleted are expected on the same thread.
        /// </summary>
        private void _transformationImage_DoCompleted(object sender, DoCompletedEventArgs args)
        {
            Monitor.Exit(ObjectSync);
        }

        /// <summary>
        /// Called from DoInitCallBack and after deserialization. It obtains the transformation and
        /// subscribes this instance's handlers to it. If no transformation can be obtained, the
        /// field stays null and TransformImage falls back to naming without transformation.
        /// </summary>
        private void Load_TransformationImage()
        {
            // An unscheduled callback clones the context's transformation, so the handlers attach
            // to a private copy. Otherwise the transformation is loaded from the account's
            // settings file, chosen by _useForOpenScript, when an identity is available.
            if (!_isScheduled && ContextCallBack != null && ContextCallBack.TransformationImage != null)
            {
                //Selon la séquence IImageTransformationStep: Permet de plugger la récup du fichier de transformation
                _transformationImage = ContextCallBack.TransformationImage.Clone();
            }
            else if (CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity != null)
            {
                //charge le fichier de configuration du wzImport unitairement
                using (IDataResult<OxTransformationImage> dataResult = OxTransformationImage.LoadSetting(_useForOpenScript ? Misc.OpenScriptGlobalImportTransformationSettingsPathFileName(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity.AccountId) : Misc.ImagesTransformationSettingsPathFileName(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity.AccountId), Misc.DeskTopDataPathTempFileName(OxSecurityPrincipal.Principal.Identity, true)))
                {
                    _transformationImage = dataResult.ExtractData();
                }
            }
            // The handlers are subscribed only on a transformation that was actually obtained.
            if (_transformationImage != null)
            {
                _transformationImage.DoProgress += _transformationImage_DoProgress;
                _transformationImage.DoCompleted += _transformationImage_DoCompleted;
                _transformationImage.DoStart += _transformationImage_DoStart;
            }
        }

        /// <summary>
        /// After deserialization the NonSerialized transformation is missing, so it is loaded again
        /// here.
        /// </summary>
        [OnDeserialized]
        private void Deserialized(StreamingContext context)
        {
            Load_TransformationImage();
        }

        //Commit in the database the images
        private IDataResult<string> GetImage(OxConnectorEntity.CallBack.ICallBackDataRowProxyArgs argsProxy, OxConnectorEntity.CallBack.IMapEntityCallBackArgs args, string defaultValue, string outputFileName)
        {
            // The context's import proxy fetches the row's image file, named after outputFileName.
            // A proxy error becomes an empty warning result.
            using (IDataResult<FileInfo> result = ContextCallBack.ImportImageProxy.ImportImage(this, argsProxy, outputFileName))
            {
                if (result.IsError)
                    return ResultServiceHelper.NewDataResultEmptyWarning<string>(result.ErrorDetails);
                // When the proxy returns no file, the raw row value (defaultValue) is returned as
                // OK, and TransformImage then treats it as a path.
                if (result.Data != null)
                {
                    if (result.Data.Exists)//Le fichier demandé existe
                    {
                        // Without transformation, the file is uploaded now under the product's
                        // category (GetCategory), and an upload error or exception becomes the
                        // result. With transformation, the upload is left to DoProgress.
                        if (!_applyTransformation)//no transformation to apply
                        {
                            try
                            {
                                //SInon,Copie au bon endroit via le service plug, 
                                //Le service doit gérer l'emplacement où copier le fichier et il doit vérifier les inclusions
                                using (IResult resultTmp = ImportImageFile(new ImageFileList(new FileInfo(result.Data.FullName), CachedContextCallBack.AppDomainContextLibrary.DataPathFileName, CachedContextCallBack.AppDomainContextLibrary.DataPathFileName), result.Data.Name, GetCategory(args), outputFileName, true))
                                {
                                    if (ResultServiceHelper.IsError(resultTmp))
                                        return ResultServiceHelper.NewDataResultEmpty<string>(resultTmp);
                                }
                            }
                            catch (Exception e)
                            {
                                return ResultServiceHelper.NewDataResultEmptyWarning<string>(e.Message);
                            }
                        }
                        // On success the full local path of the image is returned, whether or not
                        // it was uploaded here.
                        return ResultServiceHelper.NewDataResultOk(result.Data.FullName);
                    }
                    // The proxy named a file that does not exist: a warning carrying the path.
                    return ResultServiceHelper.NewDataResultEmptyWarning<string>(Ox.CallBackLibrary.Resources.SR.FileNotFound + result.Data.FullName);
                }
                return ResultServiceHelper.NewDataResultOk(defaultValue);
            }
        }

        /// <summary>
        /// Finds which naming parameter is the source column mapped to ItemSKU. It adds the length
        /// of that column's value in the row to lengthItemSKUValue and returns the column name. If
        /// the value cannot be read the name is still returned, with no length added. Null means
        /// ItemSKU's column is not among the naming parameters.
        /// </summary>
        private string ItemMappedCol(OxConnectorEntity.CallBack.IMapEntityCallBackArgs args, ref int lengthItemSKUValue)
        {
            //Purpose : if _namingParams contains mapped column of itemSku so a value different from ItemSKU map value can be return
            foreach (OxConnectorEntity.IMapMemberEntity mp in args.SchemaEntity.GetMapMemberDescritonEntity())
            {
                if (mp.IsMap && mp.MemberEntity.MemberInfos.Name == "ItemSKU")
                {
                    foreach (string item in _namingParams)
                    {
                        if (item == mp.MapColumn.ColumnNameSource)
                        {
                            try
                            {
                                lengthItemSKUValue += args.CurrentRow[item].ToString().Length;
                                return item;
                            }
                            catch
                            {
                                return item;
                            }
                        }
                    }
                }
            }
            return null;
        }

        //_namingParams => column names
        //Build new image file name
        private string BuildingImageName(OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
        {
            // Builds the image file name from the row values of the naming columns, or null when
            // no naming parameters are set.
            string fileName = null;
            if (_namingParams != null)
            {
                //ItemSKUMaxLength um of all ItemSKU (col or manual name) from '10 character length' "cst_maxfileLength"
                int lengthItemSKUValue = 0;
                // Reserves room for the ItemSKU value so that it is never truncated by the columns
                // before it.
                string itemSKUValued = ItemMappedCol(args, ref lengthItemSKUValue);

                foreach (string item in _namingParams)
                {
                    if (STRUtils.IsNullOrEmptyOrWhiteSpace(item) == false)
                    {
                        try
                        {
                            // Once the name reaches 90 characters, the remaining parameters are
                            // skipped.
                            if (fileName == null || fileName.Length < cst_maxfileLength)
                            {
                                // The ItemSKU value is appended whole and its reservation
                                // released. Suppose the parameters are Brand then the SKU column,
                                // with SKU "12345". Brand is cut to 90 - 5 - 0 = 85 characters,
                                // then "12345" is added, keeping the total within 90.
                                if (item == itemSKUValued)
                                {
                                    fileName += args.CurrentRow[item];
                                    lengthItemSKUValue = 0;
                                }
                                else if (args.CurrentRow[item] != DBNull.Value)
                                    fileName += STRUtils.Cut(args.CurrentRow[item].ToString(), cst_maxfileLength - lengthItemSKUValue - (fileName != null ? fileName.Length : 0), true)[0];
                            }
                        }
                        catch
                        {
                            // A parameter that cannot be read from the row (for example a name
                            // that is not a column) is appended as literal text.
                            fileName += item;
                        }
                    }
                }
                // Zoom targets get their slot suffix, so the SKU "12345" for ZoomImgFileName3
                // becomes "12345_3". Other targets get no suffix.
                switch (identifProductFieldImage)
                {
                    case "ZoomImgFileName":
                        fileName += STR__ZIMGFILE1;
                        break;
                    case "ZoomImgFileName2":
                        fileName += STR__ZIMGFILE2;
                        break;
                    case "ZoomImgFileName3":
                        fileName += STR__ZIMGFILE3;
                        break;
                    case "ZoomImgFileName4":
                        fileName += STR__ZIMGFILE4;
                        break;
                    case "ZoomImgFileName5":
                        fileName += STR__ZIMGFILE5;
                        break;
                    case "ZoomImgFileName6":
                        fileName += STR__ZIMGFILE6;
                        break;
                    case "ZoomImgFileName7":
                        fileName += STR__ZIMGFILE7;
                        break;
                    case "ZoomImgFileName8":
                        fileName += STR__ZIMGFILE8;
                        break;
                    case "ZoomImgFileName9":
                        fileName += STR__ZIMGFILE9;
                        break;
                    case "ZoomImgFileName10":
                        fileName += STR__ZIMGFILE10;
                        break;
                }

                //Clean the file name string, in the case we transform into File
                fileName = (!STRUtils.IsNullOrEmptyOrWhiteSpace(fileName))?STRUtils.GetValidFileName(fileName):fileName;

                fileName = Misc.BuildImageFileName(fileName);
            }

            return fileName;
        }

        /// <summary>
        /// Returns the category path implied by where an image sits under sourceFilePath. Both
        /// directory strings end in a backslash. For a root "C:\img\" and a file
        /// "C:\img\Shoes\Men\a.jpg", the relative part "Shoes\Men\" is reduced to "Shoes\Men". A
        /// file directly in the root, or outside it, gives null.
        /// </summary>
        private static string GetCategoryName(string sourceFilePath, string fileName)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(sourceFilePath))
            {
                string fileDir = DirUtils.CompleteDirName(FilesUtils.ExtractDirFileName(fileName));
                sourceFilePath = DirUtils.CompleteDirName(sourceFilePath);
                if ((fileDir != sourceFilePath) && fileDir.Contains(sourceFilePath))
                {
                    //On fait l'hypothèse que le répertoire en cours est issu du chemin source
                    fileDir = fileDir.Replace(sourceFilePath, string.Empty);
                    if (fileDir.Length > 0)
                    {
                        if (fileDir.EndsWith(STR_SubCat))
                            fileDir = fileDir.Remove(fileDir.Length - 1, 1);
                    }
                    return fileDir;
                }
            }
            return null;
        }

        /// <summary>
        /// Processes one image for the row. It fetches it via GetImage, works out its category, and
        /// builds a local destination name. Then it either runs the transformation (whose handlers
        /// upload the variants and store the names) or records the source file name directly.
        /// Exceptions become warning results, and a non-existent file gives OK with no change.
        /// </summary>
        private IResult TransformImage(OxConnectorEntity.CallBack.IMapEntityCallBackArgs args, OxConnectorEntity.CallBack.ICallBackDataRowProxyArgs argsProxy, string nameOrFileName, string buildingImageName, int? nSuffix)
        {
            DataPlugProductEntity productEntity = CheckAndCast(args.CurrentEntity);
            try
            {
                FileInfo fileInfo = null;
                FileInfo destImageFileName = null;
                using (IDataResult<string> imagePathFileNameResult = GetImage(argsProxy, args, nameOrFileName, buildingImageName))
                {
                    // A non-OK fetch (error or status other than 200) is passed back as the
                    // result.
                    if (imagePathFileNameResult.IsError || imagePathFileNameResult.StatusCode != 200)
                        return ResultServiceHelper.NewResult(imagePathFileNameResult);
                    fileInfo = new FileInfo(imagePathFileNameResult.Data);
                    // Reset for each image, so DoProgress never uploads with the previous image's
                    // category.
                    _imageCategory = null;
                    if (fileInfo.Exists)
                    {   
                        //On prépare la liste des catégories s'i elles existent
                        if (_refFilePath != null)
                            _imageCategory = GetCategoryName(_refFilePath, fileInfo.FullName);
                        else
                        {
                            if (_mappedItemcategory != null)
                            {
                                try
                                {
                                    _imageCategory += args.CurrentRow[_mappedItemcategory];
                                }
                                catch
                                {
                                }
                            }
                            else if (productEntity.Category1 != null && !STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.Category1.Name))
                                _imageCategory = productEntity.Category1.Name;
                        }
                        // The validator can replace the category using the image name. Its error
                        // stops processing this image.
                        IDataResult<string> customCategoryResult = InnerProductValidator.ExtractCategoryName(_imageCategory, nameOrFileName);
                        if (customCategoryResult.IsError)
                            return customCategoryResult;
                        _imageCategory = customCategoryResult.Data;
                        // The destination is the user's data path plus the built name, an optional
                        // "_n" suffix and the source extension. A built name "12345" with suffix 2
                        // and ".jpg" gives "12345_2.jpg". Without a built name the source file
                        // name is kept.
                        destImageFileName = new FileInfo((buildingImageName!=null)?Ox.WinCRUDServices.Helpers.Misc.DeskTopDataPathFileName(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity) + buildingImageName + (nSuffix.HasValue?"_"+nSuffix.ToString():"")+ fileInfo.Extension:Ox.WinCRUDServices.Helpers.Misc.DeskTopDataPathFileName(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity) + fileInfo.Name);

                        // The path passed on to the inner action is the source path unless the
                        // source already is the destination.
                        string mappedPath = destImageFileName.FullName != fileInfo.FullName ? fileInfo.FullName : destImageFileName.FullName;
                        if (_applyTransformation && _transformationImage != null)
                        {
                            // With transformation, the mapped path is the third mode's destination
                            // when there are more than two modes, otherwise the first mode's.
                            mappedPath = _transformationImage.Modes.Length > 2 ? _transformationImage.Modes[2].PathFileNameDestination : _transformationImage.Modes[0].PathFileNameDestination;
                            bool diff = !Ox.WinApplicationServices.Helpers.Misc.ImagesAreEqual(fileInfo.FullName, destImageFileName.FullName);
                            // DoProgress reads this flag to decide whether to upload again. It is
                            // true when the image differs from the local copy or transformation is
                            // forced.
                            productEntity.UpdateImageGallery = _forceTransformation | diff;
                            // The source is copied over the local destination only when the
                            // content differs. Copy failures are ignored and the existing local
                            // file is used.
                            if (diff)
                            {
                                //Copy to local directory
                                try
                                {
                                    fileInfo.CopyTo(destImageFileName.FullName, true);
                                    destImageFileName.Refresh();
                                }
                                catch
                                {
                                }
                            }

                            //Modify the source
                            _transformationImage.PathFileName = destImageFileName.FullName;
                            // Runs the modes on the local copy, with the product as the argument
                            // the DoStart and DoProgress handlers cast. On error the local copy is
                            // deleted and the error becomes a warning.
                            using (IResult result = _transformationImage.SaveTransformation(productEntity))
                            {
                                if (ResultServiceHelper.IsError(result))
                                {
                                    if (File.Exists(destImageFileName.FullName))
                                        File.Delete(destImageFileName.FullName);
                                    return ResultServiceHelper.NewDataResultEmptyWarning<string>(result.ErrorDetails);
                                }
                            }
                        }
                        else
                        {
                            // Without transformation, only the big and small targets get the
                            // source file name here. Zoom targets are set later by DoOnCallBack
                            // with the value it holds.
                            switch (identifProductFieldImage)
                            {
                                case "BigImgFileName":
                                    productEntity.BigImgFileName = fileInfo.Name;
                                    break;
                                case "SmallImgFileName":
                                    productEntity.SmallImgFileName = fileInfo.Name;
                                    break;
                            }
                        }
                        // Passes the source path and the mapped path to the inner action that
                        // derived callbacks plug in.
                        DoInnerAction(this, args, fileInfo.FullName, mappedPath);
                    }
                }
            }
            catch (Exception e)
            {
                return ResultServiceHelper.NewDataResultEmptyWarning<string>(e.Message);
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Called for each mapped row. When image import is off it returns OK without touching the
        /// entity. Every exception is turned into an error result that carries this instance's
        /// Name.
        /// </summary>
        protected override IResult DoOnCallBack(object sender, OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
        {
            try
            {
                if (_importImage)
                {
                    DataPlugProductEntity productEntity = CheckAndCast(args.CurrentEntity);
                    // The connector must provide a data row proxy, because the image value is read
                    // through it.
                    if (!args.SchemaEntity.CallBackDataRowProxyDefined)
                        throw new OxTechnicalException("Connector not supported : " + args.SchemaEntity.InformationsConnector.TypeOfConnector.GetType());
                    //cf ProducteurValues
                    using (OxConnectorEntity.CallBack.ICallBackDataRowProxyArgs argsProxy = args.SchemaEntity.CallBackDataRowProxy.NewArgs(args, args.SchemaEntity.GetDescriptionMemberEntityByIdentifName(identifProductFieldImage)))
                    {
                        // Empty cells are read as null, not as DBNull, so the blank test below
                        // catches them.
                        argsProxy.IgnoreDBNull = true;
                        argsProxy.DefaultValue = null;
                        //Récupère la valeur fichier image de la ligne 
                        string nameOrFileName = STRUtils.CleanString((string)args.SchemaEntity.CallBackDataRowProxy.GetValueDataRow(this, argsProxy));
                        string buildingImageName = BuildingImageName(args);
                        //FileInfo file of the correct extention with filename contains Ean
                        List<FileInfo> listFileInfo = new List<FileInfo>();

                        //Si aucun fichier image n'est indiqué dans la ligne
                        //On recherche dans le répertoire source les fichiers nommés d'après la référence du produit
                        if (STRUtils.IsNullOrEmptyOrWhiteSpace(nameOrFileName) && !STRUtils.IsNullOrEmptyOrWhiteSpace(_sourceImagePath) && !STRUtils.IsNullOrEmptyOrWhiteSpace(productEntity.ItemSKU))
                        {
                            using (DepthDirectoryInfo directoryInfo = DirUtils.GetDepthDirectoryInfo(_sourceImagePath))
                            {
                                if (directoryInfo != null)
                                {
                                    foreach (FileInfo fInfoTmp in directoryInfo.GetOutFileInfo(-1, ImageHelper.GetSearchPatternImageSupported()))
                                    {
                                        // A file whose name without extension equals the ItemSKU
                                        // is taken as the image, and the search stops.
                                        if (STRUtils.CompareTEXT(FilesUtils.ExtractFileNameSansExt(fInfoTmp.Name), productEntity.ItemSKU) == 0)
                                        {
                                            nameOrFileName = fInfoTmp.FullName;
                                            break;
                                        }
                                        else
                                        {
                                            //Pour nom image principale mais zoom
                                            string[] fileNamePart = STRUtils.StringToArrayString(FilesUtils.ExtractFileNameSansExt(fInfoTmp.Name), CharStringUtils.STR_underscore);
                                            if ((fileNamePart.Length != 0) && STRUtils.CompareTEXT(fileNamePart[0], productEntity.ItemSKU) == 0)
                                            {
                                                listFileInfo.Add(fInfoTmp);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        //Sorted name in tat file if other file exist
                        if (listFileInfo.Count > 0)
                        {
                            // Sorted by file name as strings, so "12345_10.jpg" comes before
                            // "12345_2.jpg".
                            listFileInfo.Sort((FileInfo x, FileInfo y) =>
                            {
                                if (x.Name == null && y.Name == null)
                                    return 0;
                                else if (x.Name == null)
                                    return -1;
                                else if (y.Name == null)
                                    return 1;
                                else
                                    return x.Name.CompareTo(y.Name);
                            });
                            foreach (FileInfo file in listFileInfo)
                            {
                                // Each underscore part that parses as a number up to 10 triggers a
                                // transform with that suffix. In "12345_3.jpg", "12345" is too
                                // large and "3" gives suffix 3. Parts that do not parse are
                                // skipped by the empty catch.
                                string[] pathFilePart = STRUtils.StringToArrayString(FilesUtils.ExtractFileNameSansExt(file.Name), CharStringUtils.STR_underscore);
                                foreach (string partFile in pathFilePart)
                                {
                                    try
                                    {
                                        short value = short.Parse(partFile);
                                        if (value <= cst_MaxCategoryProductFolder)//Check Image file name is true
                                        {
                                            nameOrFileName = file.FullName;
                                            IResult results = TransformImage(args, argsProxy, nameOrFileName, buildingImageName, value);
                                            // The first failed image stops the row and returns its
                                            // error.
                                            if (results.IsError)
                                                return results;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // After the collected files, the value assigned to the member is
                                // whatever BigImgFileName the transformation left.
                                nameOrFileName = productEntity.BigImgFileName;
                            }
                        }
                        else if (!STRUtils.IsNullOrEmptyOrWhiteSpace(nameOrFileName))
                        {//la main on a trouvé une l'image avec extentions dans le nom et les différentes possiblités
                            // Single image path, taken when the row names a file or an exact SKU
                            // match was found.
                            using (IResult results = TransformImage(args, argsProxy, nameOrFileName, buildingImageName, null))
                            {
                                if (results.IsOk)
                                {
                                    // For big and small targets, the name the transformation or
                                    // the fallback branch stored is read back. Other targets keep
                                    // the original value.
                                    switch (identifProductFieldImage)
                                    {
                                        case "BigImgFileName":
                                            nameOrFileName = productEntity.BigImgFileName;
                                            break;
                                        case "SmallImgFileName":
                                            nameOrFileName = productEntity.SmallImgFileName;
                                            break;
                                    }
                                }
                                else
                                {
                                    // On failure the target member is cleared, except on an XCopy
                                    // site, and the failure is returned.
                                    if (!OxAppDomainManager.CurrentAppDomainContext.IsXCopySite)
                                        MemberSetValue(args, argsProxy.DescriptionMemberEntity, null);
                                    return ResultServiceHelper.NewResult(results);
                                }
                            }
                        }

                        ClassUtils.FreeAndNull(ref listFileInfo);

                        //Affecte le nom du fichier image au membre cible
                        if (((identifProductFieldImage == "BigImgFileName" || identifProductFieldImage == "SmallImgFileName") && nameOrFileName != null) ||
                            (identifProductFieldImage != "BigImgFileName" && identifProductFieldImage != "SmallImgFileName"))
                        {
                            MemberSetValue(args, argsProxy.DescriptionMemberEntity, nameOrFileName);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return ResultServiceHelper.FormatNewError("{0} : {1}", e.Message, Name);
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Runs before the rows. It resets the context's image count, recomputes whether
        /// SmallImgFileName is mapped, and loads the transformation with its handlers.
        /// </summary>
        protected override void DoInitCallBack(object sender, OxConnectorEntity.CallBack.IBeginMapEntityCallBackArgs args)
        {
            if (ContextCallBack != null)
                ContextCallBack.ResetImagesCount();
            _smallImgFileNameIsMapped = false;
            if (args != null && args.SchemaEntity != null)
                _smallImgFileNameIsMapped = args.SchemaEntity.GetMapDescriptionEntity("SmallImgFileName").IsMap;
            Load_TransformationImage();
        }
        #region public method
        //Constructeur
        /// <summary>
        /// Lib constructor
        /// </summary>
        public OxItemImageCallBack(bool importImage, bool applyTransformation, string identifProductFieldImage, string[] namingParams, string sourceImagePath, string refFilePath, string mappedItemcategory, bool autoFileName, bool useForOpenScript)
        {
            _useForOpenScript = useForOpenScript;
            _sourceImagePath = sourceImagePath;
            _refFilePath = refFilePath;
            _mappedItemcategory = mappedItemcategory;
            _importImage = importImage;
            _namingParams = namingParams;
            _applyTransformation = applyTransformation;
            this.identifProductFieldImage = identifProductFieldImage;
            _autoFileName = autoFileName;
            _forceTransformation = true;
            _isScheduled = false;
        }
        #endregion


        #region IComparable
        /// <summary>
        /// Orders callbacks by Name but puts a name ending in "10" after names that would otherwise
        /// follow it. Plain comparison places "…ZoomImgFileName10" before "…ZoomImgFileName2". Here
        /// the "…2" side returns -1 and the "…10" side returns 1, so slot 10 sorts last.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is OxItemImageCallBack)
            {
                if ((obj as OxItemImageCallBack).Name.EndsWith("10") && Name.CompareTo((obj as OxItemImageCallBack).Name) == 1)
                    return -1;
                if (Name.EndsWith("10") && Name.CompareTo((obj as OxItemImageCallBack).Name) == -1)
                    return 1;
                else
                    return Name.CompareTo((obj as OxItemImageCallBack).Name);
            }
            // Any object of another type compares as smaller than this instance.
            return 1;
        }
        #endregion

        #region IAbstractCallBackLibrary
        /// <summary>
        /// Overwritten from the schema at each DoInitCallBack, so a value set here lasts only until
        /// the next initialisation.
        /// </summary>
        public bool SmallImgFileNameIsMapped
        {
            get { return _smallImgFileNameIsMapped; }
            set { _smallImgFileNameIsMapped = value; }
        }

        /// <summary>
        /// Is serializable?
        /// </summary>
        public override bool IsSerializable
        {
            get { return true; }
        }

        /// <summary>
        /// Get or set a value indicate import image
        /// </summary>
        public bool ImportImage
        {
            // False makes DoOnCallBack return OK without reading or changing the row's image.
            get { return _importImage; }
            set
            {
                _importImage = value;
            }
        }

        /// <summary>
        /// Get or set a value indicating source image path in the case of copy import
        /// </summary>
        public string SourceImagePath
        {
            // Folder searched for images named after the ItemSKU when the row gives no file name.
            get { return _sourceImagePath; }
            set { _sourceImagePath = value; }
        }

        public string RefFilePath
        {
            // When non-null, the category comes from the image's subfolder under this path,
            // overriding the mapped column and Category1.
            get { return _refFilePath; }
            set { _refFilePath = value; }
        }

        public string MappedItemcategory
        {
            get { return _mappedItemcategory; }
            set { _mappedItemcategory = value; }
        }

        public string[] NamingParams
        {
            // Source column names used to build image file names. A name that cannot be read from
            // the row is used as literal text.
            get { return _namingParams; }
            set { _namingParams = value; }
        }

        public bool UseForOpenScript
        {
            // Only takes effect on the next Load_TransformationImage, and only when the
            // transformation is loaded from a file instead of cloned.
            get { return _useForOpenScript; }
            set { _useForOpenScript = value; }
        }

        public bool ForceTransformation
        {
            // Not serialized. While true, every transformed image is uploaded again even if
            // unchanged.
            get { return _forceTransformation; }
            set { _forceTransformation = value; }
        }

        public bool IsScheduled
        {
            // When true, Load_TransformationImage skips the context's transformation and loads the
            // settings file instead.
            get { return _isScheduled; }
            set { _isScheduled = value; }
        }

        public OxTransformationImage TransformationImage
        {
            // Null until DoInitCallBack or deserialization has loaded it, or when loading found
            // none.
            get { return _transformationImage; }
        }
        /// <summary>
        /// Get the lib name
        /// </summary>
        public override string Name
        {
            // Combines a fixed prefix with the target field, so each target has a distinct name.
            // CompareTo sorts on it, and error results include it.
            get { return "OxItemImageCallBack_" + identifProductFieldImage; }
        }

        /// <summary>
        /// Get the target Name
        /// </summary>
        public string IdentifProductFieldImage
        {
            get { return identifProductFieldImage; }
        }

        /// <summary>
        /// Get or set  a value indicating source image hase changed
        /// </summary>
        public bool TransformeImage
        {
            get { return _TransformeImage; }
            set
            {
                _TransformeImage = value;
                if (_TransformeImage)
                    throw new OxNotImplementedException("TransformeImage");
            }
        }
        #endregion
    }
}
