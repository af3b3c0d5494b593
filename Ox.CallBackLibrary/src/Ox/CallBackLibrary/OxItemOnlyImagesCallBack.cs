/*
 * Imports the image file named in one configured product field while entities are mapped, and
 * records the resulting file name on the product. DoInitCallBack resets the context's image count
 * before mapping starts. For each entity, DoOnCallBack reads the raw field value through the
 * connector's row proxy and passes it to TransformImage. TransformImage calls GetImage to import
 * the file, works out an image category, copies the file into the identity's desktop data folder
 * and writes the file name into the product slot chosen by identifProductFieldImage. GetImage and
 * TransformImage both write _imageCategory, so that field only holds a value during one entity's
 * processing. CompareTo orders several instances of this callback by Name.
 */
#region Using directives

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using static Ox.CommonApplicationServices.EntityFactories;
using Ox.CommonApplicationServices.ValidatorClasses;
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;

using Ox.CallBackLibrary.Rules;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinApplicationServices.Services;

using Ox.WinCRUDServices.Helpers;
#endregion

namespace Ox.CallBackLibrary
{
    /// <summary>
    /// Callback that imports the product images during the mapping of the entities.
    /// </summary>
    [Serializable]
    [CallBackLibrary]
    [CheckContextCallBack( typeof( IContextImageCallBack ) )]
    public sealed class OxItemOnlyImagesCallBack : AbstractCallBackLibrary<IContextImageCallBack>, IComparable
    {
        /// <summary>
        /// Upper limit on the number of "[/]"-separated category segments GetAllCategories will
        /// join; above it the raw category name is kept instead.
        /// </summary>
        private const byte cst_MaxCategoryProductFolder = 10;

        private const byte cst_maxfileLength = 90;

        /// <summary>
        /// Marker that precedes the category name inside one structured category segment.
        /// </summary>
        private const string STR_Name = "Name[=]";

        /// <summary>
        /// Separator between the three key/value items of one category segment.
        /// </summary>
        private const string STR_OPOR = "[|]";

        /// <summary>
        /// Joins the category names found in successive segments into a backslash-separated folder
        /// path.
        /// </summary>
        private const string STR_SubCat = "\\";

        /// <summary>
        /// Marker for the image item of a segment; GetCategoryTree only uses it to recognise the
        /// structured format.
        /// </summary>
        private const string STR_Img = "Img[=]";

        /// <summary>
        /// Marker for the description item of a segment; like STR_Img, it is only used to detect
        /// the structured format.
        /// </summary>
        private const string STR_Desc = "Desc[=]";

        /// <summary>
        /// Separator between category segments in a structured category name.
        /// </summary>
        private const string STR_Constant2 = "[/]";

        /// <summary>
        /// Message used by CheckAndCast when the entity is null.
        /// </summary>
        private const string STR_EntityIsNull = "entity is Null";

        /// <summary>
        /// Format for the wrong-type message: {0} is the actual type's full name and {1} is
        /// DataPlugProductEntity's full name.
        /// </summary>
        private const string STR_EntityNot = "entity({0}) not {1}";

        #region Methods privates extended

        /// <summary>
        /// Returns the text after keyValue in the first item that splits into exactly two parts
        /// around it. For example, the item "Name[=]Shoes" split on "Name[=]" gives "" and "Shoes",
        /// so the result is "Shoes". Returns null when no item matches.
        /// </summary>
        internal static string CategoryItem(string[] extendedCategory,string keyValue)
        {
            for (int i = 0; i < extendedCategory.Length; i++)
            {
                // Empty parts are kept (StringSplitOptions.None), so a key at the start of an item
                // still produces two parts.
                string[] sep = extendedCategory[i].StringToArrayString(keyValue, StringSplitOptions.None, true);
                // An item with no key gives one part, and an item with the key twice gives three;
                // both are skipped.
                if (sep.Length == 2)
                {
                    return sep[1];
                }
            }
            return null;
        }

        /// <summary>
        /// Joins the Name values of the category segments into one path, in segment order. For
        /// example, "Name[=]Shoes[|]Img[=]a[|]Desc[=]x" followed by
        /// "Name[=]Boots[|]Img[=]b[|]Desc[=]y" gives "Shoes\Boots". Returns null if there are more
        /// than cst_MaxCategoryProductFolder segments or if no segment yields a name.
        /// </summary>
        internal static string GetAllCategories(string[] categories)
        {
            if (categories.Length > cst_MaxCategoryProductFolder)
            {
                return null;
            }

            string result = null;
            foreach (string cat in categories)
            {
                string[] items = cat.StringToArrayString(STR_OPOR);
                // Only segments with exactly three items (name, image, description) are used; any
                // other segment is ignored.
                if (items.Length == 3)
                {
                    string catName = CategoryItem(items, STR_Name);

                    if (!String.IsNullOrEmpty(catName))
                    {
                        // The backslash goes only between names, so the path has no leading or
                        // trailing separator.
                        if (!String.IsNullOrEmpty(result))
                        {
                            result = result + STR_SubCat;
                        }

                        result = result + catName;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns a structured category name into a folder path and falls back to the input
        /// unchanged. The structured path is used only when the name has several "[/]" segments or
        /// contains one of the three markers, and GetAllCategories returns a non-empty path. Null
        /// or empty input is returned as is.
        /// </summary>
        internal static string GetCategoryTree(String categoryName)
        {
            if (!String.IsNullOrEmpty(categoryName))
            {
                String[] values = categoryName.StringToArrayString(STR_Constant2,StringSplitOptions.None, true);
                if (values.Length > 1
                    || categoryName.Contains(STR_Name)
                    || categoryName.Contains(STR_Img)
                    || categoryName.Contains(STR_Desc))
                {
                    String cont = GetAllCategories(values);
                    if (!String.IsNullOrEmpty(cont))
                        return cont;
                }

            }
            return categoryName;
        }

        /// <summary>
        /// Picks the category of the current product for image import: the first of Category1,
        /// Category2 and Category3 with a non-empty name, passed through GetCategoryTree. If none
        /// has a name, the Misc resource string is used.
        /// </summary>
        internal static String GetCategory(OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
        {
            DataPlugProductEntity pt = OxItemOnlyImagesCallBack.CheckAndCast(args.CurrentEntity);
            if ((pt.Category1 != null) && !String.IsNullOrEmpty(pt.Category1.Name))
            {
                return GetCategoryTree(pt.Category1.Name);
            }
            if ((pt.Category2 != null) && !String.IsNullOrEmpty(pt.Category2.Name))
            {
                return GetCategoryTree(pt.Category2.Name);
            }
            if ((pt.Category3 != null) && !String.IsNullOrEmpty(pt.Category3.Name))
            {
                return GetCategoryTree(pt.Category3.Name);
            }
            return CallBackLibrary.Resources.SR.Misc;
        }

        /// <summary>
        /// Gives the entity as a DataPlugProductEntity, or throws OxArgumentNullException. The
        /// exception type is the same for a null entity and for an entity of another type; only the
        /// message differs.
        /// </summary>
        internal static DataPlugProductEntity CheckAndCast( object entity)
        {
            DataPlugProductEntity productEntity = entity as DataPlugProductEntity;
            if ( productEntity == null )
            {
                if ( entity == null)
                {
                    throw new OxArgumentNullException( STR_EntityIsNull );
                }
                throw new OxArgumentNullException( String.Format(STR_EntityNot, entity.GetType().FullName, typeof( DataPlugProductEntity ).FullName ) );
            }

            return productEntity;
        }

        #endregion

	    #region Methods privates para


        /// <summary>
        /// Validates the image file as a gallery entity, assigns it a category, and saves it
        /// through ImageGalleryApplicationService under outputFileName. Returns the update result
        /// only when it is in OK mode; a non-OK update result is freed and null is returned, so
        /// callers must handle null as well as an error result.
        /// </summary>
        private static  IResult ImportImageFile(ImageFileList imageFileInfo, String imageSource, String categoryName, String outputFileName, bool startSession)
        {
            using (DataPlugImageGalleryEntity imageEntity = new DataPlugImageGalleryEntity(imageFileInfo.SourceRefFilePath, imageFileInfo.FileInfo))
            {
                using (IResult validResult = ServiceValidatorHelper.ValidateEntity(imageEntity))
                {
                    // A result with no error flag but a status other than 200 still counts as
                    // invalid.
                    if (validResult.IsError || validResult.StatusCode != 200) //Not OK
                    {
                        return ResultServiceHelper.FormatNewError(Resources.SR.ErrorMessage, validResult.ErrorDetails, Resources.SR.Having, imageFileInfo.FileInfo.FullName);
                    }

                    // A new category is always created, so the saved entity gets an unnamed
                    // category when categoryName is null.
                    imageEntity.Category = (CategoryEntity)CategoryFactory.NewCategoryEntity();
                    using (imageEntity.Category)
                    {
                        if (categoryName != null)
                        {
                            imageEntity.Category.Name = categoryName;
                        }
                    }

                    using (ImageGalleryApplicationService imageApplicationService = new ImageGalleryApplicationService(imageFileInfo.SourceRefFilePath))
                    {
                        imageEntity.Name = outputFileName;
                        // The last argument is passed through to UpdateFile as its session-start
                        // flag.
                        IDataResult<Int32> idresult = imageApplicationService.UpdateFile(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity, imageFileInfo.FileInfo, imageFileInfo.SourceRefFilePath, imageEntity, startSession);
                        if (ResultServiceHelper.IsOkMode(idresult) )
                        {
                            return idresult;
                        }
                        ClassUtils.FreeAndNull<IDataResult<Int32>>(ref idresult);
                    }
                }
            }

            return null;
        }

	    #endregion

        #region ICallBack Members

        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
        }

        /// <summary>
        /// Always true, so every instance reports itself as serializable.
        /// </summary>
        public override bool IsSerializable
        {
            get
            {
                return true;
            }
        }

        private Object ObjectSync = new Object();
        #endregion

        #region Ctor
        /// <summary>
        /// Only stores the configuration. identifProductFieldImage selects both the entity member
        /// this instance fills and the suffix of Name.
        /// </summary>
        public OxItemOnlyImagesCallBack(Boolean importImage, String identifProductFieldImage, String sourceImagePath, String refFilePath, String mappedItemcategory)
            : base()
        {
            _sourceImagePath = sourceImagePath;
            _refFilePath = refFilePath;
            _mappedItemcategory = mappedItemcategory;
            _importImage = importImage;
            this.identifProductFieldImage = identifProductFieldImage;
        }
        #endregion

        #region Properties
        /// <summary>
        /// When false, DoOnCallBack does nothing and returns OK.
        /// </summary>
        public bool ImportImage
        {
            get
            {
                return _importImage;
            }
            set
            {
                _importImage = value;
            }
        }

        /// <summary>
        /// Stored here for callers; the import itself uses the context's data path.
        /// </summary>
        public String SourceImagePath
        {
            get
            {
                return _sourceImagePath;
            }
            set
            {
                _sourceImagePath = value;
            }
        }

        /// <summary>
        /// Root folder for images; when set, TransformImage takes the image category from the
        /// file's subfolder under this root.
        /// </summary>
        public String RefFilePath
        {
            get
            {
                return _refFilePath;
            }
            set
            {
                _refFilePath = value;
            }
        }

        /// <summary>
        /// Name of the row column that holds the image category; it is only consulted when
        /// RefFilePath is null.
        /// </summary>
        public String MappedItemcategory
        {
            get
            {
                return _mappedItemcategory;
            }
            set
            {
                _mappedItemcategory = value;
            }
        }

        /// <summary>
        /// Includes the field identifier so that each instance has its own name; CompareTo sorts on
        /// this value.
        /// </summary>
        public override string Name
        {
            get
            {
                return "OxItemImageCallBack_" + identifProductFieldImage;
            }
        }
        #endregion

        #region Members privates Prop

        String _sourceImagePath;
        String _refFilePath;

        String _mappedItemcategory;

        /// <summary>
        /// Written by GetImage and then reset and recomputed by TransformImage for the same entity,
        /// so it is per-call working state, not configuration.
        /// </summary>
        String _imageCategory = null;

        Boolean _importImage = false;

#endregion

        #region Methods privates

        public string IdentifProductFieldImage { get => identifProductFieldImage;}
        String identifProductFieldImage;

        /// <summary>
        /// Stores fileName as the zoom image of the slot given by the numeric suffix: no suffix
        /// means slot 0 and "10" means slot 9. ImagesList must already hold at least ten entries,
        /// which TransformImage ensures. An unknown identifier changes nothing.
        /// </summary>
        void SetZoomImageFileName(String identifProductFieldImage, DataPlugProductEntity productEntity, String fileName)
        {
            switch (identifProductFieldImage)
            {
                case "ZoomImgFileName":
                    productEntity.ImagesList[0].ZoomImgFileName = fileName;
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
        /// Stores fileName as the detail image of the slot given by the identifier's suffix, like
        /// SetZoomImageFileName. For slot 0 only, it also sets BigImgFileName when either the small
        /// or the big product image is blank. This gives the product a main image even when only
        /// detail images are mapped.
        /// </summary>
        void SetImageDetailFileName(string identifProductFieldImage, DataPlugProductEntity productEntity, String fileName)
        {
            switch(identifProductFieldImage)
            {
                case "DetailImgFileName":
                    productEntity.ImagesList[0].ImgFileName = fileName;
                    if (productEntity.SmallImgFileName.IsNullOrEmptyOrWhiteSpace() || productEntity.BigImgFileName.IsNullOrEmptyOrWhiteSpace())
                    {
                        productEntity.BigImgFileName = fileName;
                    }
                    break;

                case "DetailImgFileName2":
                    productEntity.ImagesList[1].ImgFileName = fileName;
                    break;
                case "DetailImgFileName3":
                    productEntity.ImagesList[2].ImgFileName = fileName;
                    break;
                case "DetailImgFileName4":
                    productEntity.ImagesList[3].ImgFileName = fileName;
                    break;
                case "DetailImgFileName5":
                    productEntity.ImagesList[4].ImgFileName = fileName;
                    break;
                case "DetailImgFileName6":
                    productEntity.ImagesList[5].ImgFileName = fileName;
                    break;
                case "DetailImgFileName7":
                    productEntity.ImagesList[6].ImgFileName = fileName;
                    break;
                case "DetailImgFileName8":
                    productEntity.ImagesList[7].ImgFileName = fileName;
                    break;
                case "DetailImgFileName9":
                    productEntity.ImagesList[8].ImgFileName = fileName;
                    break;
                case "DetailImgFileName10":
                    productEntity.ImagesList[9].ImgFileName = fileName;
                    break;
            }
        }


        /// <summary>
        /// Stores fileName as the thumbnail of the slot given by the identifier's suffix. For slot
        /// 0 only, it also fills SmallImgFileName if that is still blank.
        /// </summary>
        void SetThumbnailImageFileName(string identifProductFieldImage, DataPlugProductEntity productEntity, String fileName)
        {
            switch(identifProductFieldImage)
            {
                case "ThumbnailImgFileName":
                    productEntity.ImagesList[0].ThumbnailImgFileName = fileName;

                    if (productEntity.SmallImgFileName.IsNullOrEmptyOrWhiteSpace())
                    {
                        productEntity.SmallImgFileName = fileName;
                    }
                    break;
                case "ThumbnailImgFileName2":
                    productEntity.ImagesList[1].ThumbnailImgFileName = fileName;
                    break;
                case "ThumbnailImgFileName3":
                    productEntity.ImagesList[2].ThumbnailImgFileName = fileName;
                    break;
                case "ThumbnailImgFileName4":
                    productEntity.ImagesList[3].ThumbnailImgFileName = fileName;
                    break;
                case "ThumbnailImgFileName5":
                    productEntity.ImagesList[4].ThumbnailImgFileName = fileName;
                    break;
                case "ThumbnailImgFileName6":
                    productEntity.ImagesList[5].ThumbnailImgFileName = fileName;
                    break;
                case "ThumbnailImgFileName7":
                    productEntity.ImagesList[6].ThumbnailImgFileName = fileName;
                    break;
                case "ThumbnailImgFileName8":
                    productEntity.ImagesList[7].ThumbnailImgFileName = fileName;
                    break;
                case "ThumbnailImgFileName9":
                    productEntity.ImagesList[8].ThumbnailImgFileName = fileName;
                    break;
                case "ThumbnailImgFileName10":
                    productEntity.ImagesList[9].ThumbnailImgFileName = fileName;
                    break;
            }
        }

        /// <summary>
        /// Imports the file found by the context's image proxy and returns its full path. The
        /// proxy's error becomes a record-not-found error. When the proxy gives no file, the result
        /// is OK and carries defaultValue, the raw field value. A file that does not exist gives a
        /// warning with its path. A failed gallery import or any exception gives an error.
        /// </summary>
        private IDataResult<string> GetImage(OxConnectorEntity.CallBack.ICallBackDataRowProxyArgs argsProxy, OxConnectorEntity.CallBack.IMapEntityCallBackArgs args, String defaultValue)
        {
            using (IDataResult<System.IO.FileInfo> result = ContextCallBack.ImportImageProxy.ImportImage(this, argsProxy, null))
            {
                if (result.IsError)
                {
                    return ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<string>(result.ErrorDetails);
                }

                if (result.Data == null)
                {
                    return ResultServiceHelper.NewDataResultOk<string>(defaultValue);
                }

                if (result.Data.Exists)
                {
                    try
                    {
                        System.IO.FileInfo sourceFileInfo = new System.IO.FileInfo(result.Data.FullName);

                        // The context's data path is passed for both directory arguments.
                        ImageFileList imageFileInfo = new ImageFileList(sourceFileInfo, CachedContextCallBack.AppDomainContextLibrary.DataPathFileName, CachedContextCallBack.AppDomainContextLibrary.DataPathFileName);

                        // The category comes from the product's categories (GetCategory), checked
                        // together with the file name. Its error result is returned as is.
                        IDataResult<String> willBeResult = InnerProductValidator.ExtractCategoryName(GetCategory(args), result.Data.Name);
                        if (willBeResult.IsError)
                        {
                            return willBeResult;
                        }

                        _imageCategory = willBeResult.Data;

                        using (IResult resultImportImage = ContextCallBack.ImportImageFile(imageFileInfo, result.Data.Name, _imageCategory, null, true))
                        {
                            if (ResultServiceHelper.IsError(resultImportImage) || ResultServiceHelper.IsWarning(resultImportImage))
                            {
                                // Builds the path the file would have in the identity's desktop
                                // data folder. The failed file is deleted only if the source
                                // already is that copy, so a file in its original location is
                                // never deleted here.
                                String tot = DirUtils.CompleteDirName(Misc.DeskTopDataPathFileName(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity)) + sourceFileInfo.FullName.ExtractFileName();
                                if (tot==sourceFileInfo.FullName)
                                {
                                    if (File.Exists(sourceFileInfo.FullName))
                                    {
                                            File.Delete(sourceFileInfo.FullName);
                                    }
                                }
                                return ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<string>(resultImportImage.ErrorDetails);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        return ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<string>(e.Message);
                    }

                    return ResultServiceHelper.NewDataResultOk<string>(result.Data.FullName);
                }

                return ResultServiceHelper.NewDataResultEmptyWarning<string>(CallBackLibrary.Resources.SR.FileNotFound + result.Data.FullName);
            }
        }

        /// <summary>
        /// Returns the file's folder relative to sourceFilePath, without a trailing backslash. For
        /// example, with root "C:\Img" and file "C:\Img\Shoes\Boots\a.jpg", the folder
        /// "C:\Img\Shoes\Boots\" minus "C:\Img\" gives "Shoes\Boots". Returns null for a blank
        /// root, for a file directly in the root, and for a file outside it.
        /// </summary>
        private static String GetCategoryName(String sourceFilePath, String fileName)
        {
            if (!sourceFilePath.IsNullOrEmptyOrWhiteSpace())
            {
                String categoryName = IxdeNia.Sys.Utils.DirUtils.CompleteDirName(IxdeNia.Sys.Utils.FilesUtils.ExtractDirFileName(fileName));
                sourceFilePath = IxdeNia.Sys.Utils.DirUtils.CompleteDirName(sourceFilePath);
                if (categoryName != sourceFilePath && categoryName.Contains(sourceFilePath))
                {
                    // Replace removes every occurrence of the root, not just the leading one.
                    categoryName = categoryName.Replace(sourceFilePath, string.Empty);
                    if ((categoryName.Length != 0) && (categoryName.EndsWith(@"\")))
                    {
                        categoryName = categoryName.Remove(categoryName.Length - 1, 1);
                    }
                    return categoryName;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Imports the image for the current product and writes its file name into the member
        /// chosen by identifProductFieldImage. The nameOrFileName parameter is reassigned here, but
        /// the caller's variable is unaffected because strings are passed by value. Returns the
        /// GetImage failure as a plain result, returns an ExtractCategoryName error as is, and
        /// otherwise returns OK.
        /// </summary>
        private IResult TransformImage(OxConnectorEntity.CallBack.IMapEntityCallBackArgs args, OxConnectorEntity.CallBack.ICallBackDataRowProxyArgs argsProxy, String nameOrFileName)
        {
            DataPlugProductEntity productEntity = CheckAndCast(args.CurrentEntity);

            // The slot setters index ImagesList from 0 to 9, so ten empty entries are created the
            // first time any image field is mapped.
            if (productEntity.ImageListIdCount() == 0)
            {
                for (int i = 0; i < 10; i++)
                {
                    productEntity.AddToImagesListId("", "", "");
                }
            }

            using (IDataResult<String> result = GetImage(argsProxy, args, nameOrFileName))
            {
                // Warnings count as failures here too when their status is not 200.
                if (result.IsError || result.StatusCode != 200)
                {
                    return ResultServiceHelper.NewResult(result);
                }

                // Keeps the original field value for DoInnerAction after nameOrFileName has been
                // replaced by the bare file name.
                String temp = nameOrFileName;
                String fileName;
                String sourceFullName;
                nameOrFileName = null;
                _imageCategory = null;
                // The data is either a full path or the raw default value. Only a value with a
                // directory part leads to category, copy and member updates; otherwise the method
                // returns OK without changing the product.
                if (result.Data != null && !result.Data.ExtractDirFileName().IsNullOrEmptyOrWhiteSpace())
                {
                    nameOrFileName = result.Data.ExtractFileName();
                    if (_refFilePath != null)
                    {
                        _imageCategory = GetCategoryName(_refFilePath, result.Data);
                    }
                    else
                    {
                        if (_mappedItemcategory != null)
                        {
                            try
                            {
                                // _imageCategory was set to null just above, so appending a null
                                // string gives the column's text alone. A missing column or a
                                // failed lookup is swallowed and leaves the category null.
                                _imageCategory += args.CurrentRow[_mappedItemcategory];
                            }
                            catch
                            { }
                        }
                        else
                        {
                            // Last fallback: Category1's name. If Category1 has no name,
                            // ExtractCategoryName receives null.
                            if (productEntity.Category1 != null && !productEntity.Category1.Name.IsNullOrEmptyOrWhiteSpace())
                            {
                                _imageCategory = productEntity.Category1.Name;
                            }

                        }
                    }

                    IDataResult<String> willBeResult = InnerProductValidator.ExtractCategoryName(_imageCategory, nameOrFileName);
                    if (willBeResult.IsError)
                    {
                        return willBeResult;
                    }
                    else
                    {
                        _imageCategory = willBeResult.Data;
                    }


                    sourceFullName = result.Data;
                    // The copy target is the identity's desktop data folder plus the bare file
                    // name. The copy is skipped when the source is already that file, and an
                    // existing target is overwritten.
                    fileName = Misc.DeskTopDataPathFileName(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity) + result.Data.ExtractFileName();
                    if (fileName != null && fileName != result.Data)
                    {
                        FilesUtils.Exists(fileName);
                        DirUtils.CopyFile(result.Data, fileName, true);
                    }

                    // Big and small images go to dedicated import properties, while numbered zoom,
                    // detail and thumbnail fields go to ImagesList slots. Any other identifier
                    // changes no image property, but DoInnerAction still runs.
                    switch (identifProductFieldImage)
                    {
                        case "BigImgFileName":
                            productEntity.DataPlugImportBigImage = result.Data.ExtractFileName();
                            break;
                        case "SmallImgFileName":
                            productEntity.DataPlugImportSmallImage = result.Data.ExtractFileName();
                            break;
                        case "ZoomImgFileName":
                        case "ZoomImgFileName2":
                        case "ZoomImgFileName3":
                        case "ZoomImgFileName4":
                        case "ZoomImgFileName5":
                        case "ZoomImgFileName6":
                        case "ZoomImgFileName7":
                        case "ZoomImgFileName8":
                        case "ZoomImgFileName9":
                        case "ZoomImgFileName10":
                            SetZoomImageFileName(identifProductFieldImage, productEntity, result.Data.ExtractFileName());
                            break;
                        case "DetailImgFileName":
                        case "DetailImgFileName2":
                        case "DetailImgFileName3":
                        case "DetailImgFileName4":
                        case "DetailImgFileName5":
                        case "DetailImgFileName6":
                        case "DetailImgFileName7":
                        case "DetailImgFileName8":
                        case "DetailImgFileName9":
                        case "DetailImgFileName10":
                            SetImageDetailFileName(identifProductFieldImage, productEntity, result.Data.ExtractFileName());
                            break;
                        case "ThumbnailImgFileName":
                        case "ThumbnailImgFileName2":
                        case "ThumbnailImgFileName3":
                        case "ThumbnailImgFileName4":
                        case "ThumbnailImgFileName5":
                        case "ThumbnailImgFileName6":
                        case "ThumbnailImgFileName7":
                        case "ThumbnailImgFileName8":
                        case "ThumbnailImgFileName9":
                        case "ThumbnailImgFileName10":
                            SetThumbnailImageFileName(identifProductFieldImage, productEntity, result.Data.ExtractFileName());
                            break;
                    }

                    DoInnerAction(this, args, temp, sourceFullName);
                }
            }

            return ResultServiceHelper.NewResultOK();
        }
        #endregion

        #region Methodes ICallBack protected

        /// <summary>
        /// Runs once before mapping begins and resets the context's image counter when a context is
        /// set.
        /// </summary>
        protected override void  DoInitCallBack(object sender, OxConnectorEntity.CallBack.IBeginMapEntityCallBackArgs args)
        {
            if (ContextCallBack != null)
            {
                ContextCallBack.ResetImagesCount();
            }
        }

        /// <summary>
        /// Per-entity entry point. It reads the configured field through the connector's row proxy,
        /// with DBNull treated as null. A non-blank value is passed to TransformImage. On success
        /// the member is set to the cleaned raw value, not to the imported path. Blank values skip
        /// the import and are written back as they are.
        /// </summary>
        protected override IResult DoOnCallBack(object sender, OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
        {
            if (_importImage)
            {
                DataPlugProductEntity productEntity = CheckAndCast(args.CurrentEntity);

                if (!args.SchemaEntity.CallBackDataRowProxyDefined)
                {
                    // Image import needs a connector that provides a row proxy; other connectors
                    // stop the mapping with a technical exception.
                    throw new OxTechnicalException("Connector not supported : " + args.SchemaEntity.InformationsConnector.TypeOfConnector.GetType());
                }

                using (OxConnectorEntity.CallBack.ICallBackDataRowProxyArgs argsProxy = args.SchemaEntity.CallBackDataRowProxy.NewArgs(args, args.SchemaEntity.GetDescriptionMemberEntityByIdentifName(identifProductFieldImage)))
                {
                    argsProxy.IgnoreDBNull = true;
                    argsProxy.DefaultValue = null;

                    String nameOrFileName = ((String)args.SchemaEntity.CallBackDataRowProxy.GetValueDataRow(this, argsProxy)).CleanString();//Object to String

                    IList<FileInfo> listOfFileDestinations = new List<FileInfo>();

                    if (!nameOrFileName.IsNullOrEmptyOrWhiteSpace())
                    {
                        using (IResult resultTransformImage = TransformImage(args, argsProxy, nameOrFileName))
                        {
                            if (!resultTransformImage.IsOk)
                            {
                                // On failure the member is cleared, except on an xCopy site, and
                                // the failure result is returned without writing the raw value.
                                if (!OxAppDomainManager.CurrentAppDomainContext.IsXCopySite)
                                {   
                                    // En mode site xCopy (Pas de base de données), il faut tous les products. cf.Erreurs de champs vides pour l'import dan la BD
                                    MemberSetValue(args, argsProxy.DescriptionMemberEntity, null);
                                }

                                return ResultServiceHelper.NewResult(resultTransformImage);
                            }
                        }
                    }

                    ClassUtils.FreeAndNull<IList<FileInfo>>(ref listOfFileDestinations);
                    MemberSetValue(args, argsProxy.DescriptionMemberEntity, nameOrFileName);
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

#endregion

#region IComparable Members
        /// <summary>
        /// Orders instances by Name, except that a name ending in "10" is moved after any name it
        /// would otherwise sort before. For example, "…FileName10" against "…FileName2" would give
        /// -1 because "1" precedes "2", and the second branch turns that into 1, so slot 10 follows
        /// slot 2. Any object of another type compares as smaller than this instance.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is OxItemOnlyImagesCallBack)
            {
                if ((obj as OxItemOnlyImagesCallBack).Name.EndsWith("10") && Name.CompareTo((obj as OxItemOnlyImagesCallBack).Name) == 1)
                    return -1;
                else if (Name.EndsWith("10") && Name.CompareTo((obj as OxItemOnlyImagesCallBack).Name) == -1)
                    return 1;
                else  return Name.CompareTo((obj as OxItemOnlyImagesCallBack).Name);
            }
            else
                return 1;
        }
#endregion
    }
}
