/*
 * Mapping callback that reads a product's category cell, imports any images named inside an
 * extended category value, and writes the resulting text into one of the product's three category
 * names. The value is split into segments on "[/]". Each segment holding three "[|]" parts is
 * searched for an "Img=" part, whose image is fetched through the context's ImportImageProxy and
 * stored in the image gallery through ContextCallBack.ImportImageFile. Each image reference in the
 * cell text is then replaced by the imported file name. DoInitCallBack resets the context's image
 * count before mapping begins, and DoOnCallBack runs once per row.
 */
namespace Ox.CallBackLibrary
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Ox.CallBackLibrary.Resources;
    using Ox.CallBackLibrary.Rules;
    using Ox.CommonApplicationServices;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Helpers;
    using Ox.Sys.OxServices.OxDrawing;
    using Ox.Sys.OxServices.OxIO;
    using Ox.WinApplicationServices.WinEntity;
    using Ox.WinApplicationServices.Services;
    using Ox.WinCRUDServices.Services;
    using IxdeNia.Sys.ITCData.Data.Expression;

    using OxConnectorEntity.CallBack;
    using OxConnectorEntity;

    [Serializable]
    [CallBackLibrary]
    [CheckContextCallBack(typeof(IContextImageCallBack))]
    public sealed class OxItemExtendedCategoryImageCallBack : AbstractCallBackLibrary<IContextImageCallBack>, IComparable
    {
        #region constructor
            /// <param name="identifProductFieldCategory"></param>
            public OxItemExtendedCategoryImageCallBack(string identifProductFieldCategory,byte nCategory)
                : base()
            {
                // The field identifier selects the source column, and nCategory picks Category1,
                // Category2 or Category3 as the target. Any other value leaves the entity
                // unchanged.
                this.identifProductFieldCategory = identifProductFieldCategory;
                this.nCategory = nCategory;
            }
        #endregion


        #region private
            /// <summary>
            /// Holds the identifier of the mapped member that supplies the category text. It is
            /// also used to build Name, so that each callback instance has its own name.
            /// </summary>
            private string identifProductFieldCategory = null;
            private byte nCategory = 0;
            /// <summary>
            /// A value with more than this many "/" segments is left as it is, and none of its
            /// images are imported.
            /// </summary>
            const byte cst_MaxCategoryProductFolder = 10;
        #endregion

        #region public
        /// <summary>
        /// Used by CompareTo to sort callbacks. Two instances bound to the same field therefore
        /// compare as equal.
        /// </summary>
        public override string Name
        {
            get { return "OxItemExtendedCategoryCallBack_" + identifProductFieldCategory; }
        }
        public string IdentifProductFieldCategory
        {
            get { return identifProductFieldCategory; }
        }
        /// <summary>
        /// Returns the entity as a DataPlugProductEntity. It throws OxArgumentNullException for
        /// null and also for an entity of another type, giving the actual type name in the message.
        /// </summary>
        internal static DataPlugProductEntity CheckAndCast(object entity)
        {
            return entity as DataPlugProductEntity ?? throw (entity == null ?
                    new OxArgumentNullException("entity is Null") :
                    new OxArgumentNullException(String.Format("entity({0})not {1}", entity.GetType().FullName, typeof(DataPlugProductEntity).FullName)));
        }
        /// <summary>
        /// Returns the part after keyValue from the first entry that splits into exactly two pieces
        /// on it, or null when none does. For example, given the parts "Name=Shoes", "Img=a.jpg"
        /// and "Desc=x" with "Img[=]", only "Img=a.jpg" splits into two, which yields "a.jpg".
        /// </summary>
        internal static string CategoryItem(string[] extendedCategory, string keyValue)
        {
            for (int i = 0; i < extendedCategory.Length; i++)
            {
                var res = STRUtils.StringToArrayString(extendedCategory[i], keyValue, StringSplitOptions.None, true);
                if (res.Length == 2)
                {
                    return res[1];
                }
            }
            return null;
        }
        /// <summary>
        /// Maps each image reference found in the segments to the value returned by GetImage. It
        /// returns null when there are too many segments. Segments without exactly three parts,
        /// without an Img value, or whose import fails are skipped.
        /// </summary>
        internal IDictionary<string, string> ExtendedCategories(ICallBackDataRowProxyArgs argsProxy, string[] categories)
        {
            // Si [Categorie] est composée de plus de 10 categories alors on -> aucun import d'image
            if (categories.Length > cst_MaxCategoryProductFolder)
                return null;
            IDictionary<string, string> res = new Dictionary<string, string>();
            foreach (string item in categories)
            {
                var category = STRUtils.StringToArrayString(item, "[|]");
                // 'Name= ; Img= ; Desc= ', 'CategoryName,l'image, la description'
                if (category.Length == 3)
                {
                    // The image reference is used both as the key and as the text that is later
                    // replaced in the category value.
                    var urlImage = CategoryItem(category, "Img[=]");
                    if (!STRUtils.IsNullOrEmpty(urlImage))
                    {
                        using (var resService = GetImage(argsProxy, urlImage))
                        {
                            var concat = new KeyValuePair<string, string>(urlImage, resService.Data);
                            if (!resService.IsError)
                            {
                                // A pair that is already present is added only once, so an image
                                // repeated across segments is imported again but recorded once.
                                if (!res.Contains(concat))
                                {
                                    res.Add(urlImage, resService.Data);
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Changes the value only when it has several "/" segments or contains a Name, Img or Desc
        /// marker. Each imported reference is then replaced by its gallery file name. Otherwise,
        /// and also when ExtendedCategories returns null, the original text is returned.
        /// </summary>
        internal string ImportImageFromCategories(ICallBackDataRowProxyArgs argsProxy, string categoryName)
        {
            if (!STRUtils.IsNullOrEmpty(categoryName))
            {
                var splitCategory = STRUtils.StringToArrayString(categoryName, "[/]", StringSplitOptions.None, true);
                if (splitCategory.Length > 1 || STRUtils.Contains(categoryName, "Name[=]") || STRUtils.Contains(categoryName, "Img[=]") || STRUtils.Contains(categoryName, "Desc[=]"))
                {
                    var extendedCategory = ExtendedCategories(argsProxy, splitCategory);
                    if (extendedCategory != null)
                    {
                        if (extendedCategory.Count != 0)
                        {
                            foreach (var item in extendedCategory)
                            {
                                categoryName = STRUtils.StringReplace(categoryName, item.Key, item.Value, true);
                            }
                        }
                    }
                }
            }
            return categoryName;
        }
        /// <summary>
        /// Validates the gallery entity first and then updates the gallery file for the current
        /// identity. It returns null on success. When resultService is null, only a validation
        /// status other than 200 produces an error, and the UpdateFile result is not returned.
        /// </summary>
        private IResult ImportImageFile(ImageFileList imageFileInfo, string imageSource, string categoryName, List<IResult> resultService, bool startSession)
        {
            using (var dataPlug = new DataPlugImageGalleryEntity(imageFileInfo.SourceRefFilePath, imageFileInfo.FileInfo))
            {
                var resEntity = ServiceValidatorHelper.ValidateEntity(dataPlug);
                if (resultService != null && resEntity.IsError || resEntity.StatusCode != 200)
                {
                    return new ResultService(500, STRUtils.Format("{0} : {1}", resEntity.ErrorDetails, imageFileInfo.FileInfo.FullName));
                }
                using (var imageGallery = new ImageGalleryApplicationService(imageFileInfo.SourceRefFilePath))
                {
                    var res = imageGallery.UpdateFile(CachedContextCallBack.AppDomainContextLibrary.CurrentIdentity, imageFileInfo.FileInfo, imageFileInfo.SourceRefFilePath, dataPlug, startSession);
                    if (resultService != null)
                    {
                        if (res.IsError || res.StatusCode != 200)
                        {
                            return res;
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Retourne un fichier image à partir d'une url (valeur cellule)
        /// </summary>
        /// <param name="urlImage">La valeur de la cellule dans la feuille Excel : peut être l'url réelle ou une valeur pour accèder au fichier image</param>
        /// <returns>le chemin image physique</returns>
        private IDataResult<string> GetImage(ICallBackDataRowProxyArgs argsProxy, string urlImage)
        {

            // A null outputFileName keeps the source's own name, or the URI's local path for
            // remote sources.
            using (var resImport = ContextCallBack.ImportImageProxy.ImportImage(argsProxy, urlImage, null))
            {
                if (resImport.IsError)
                {
                    return ResultServiceHelper.NewDataResultEmpty<string>(resImport);
                }
                // The cell held only a file name, so it is returned unchanged as the image name.
                if (resImport.Data == null)
                {
                    return ResultServiceHelper.NewDataResultOk(urlImage);
                }
                else
                {
                    if (resImport.Data.Exists)
                    {
                        var map = new FileInfo(resImport.Data.FullName);
                        // The data folder is passed as both paths of the ImageFileList, which
                        // makes the gallery entry refer to the file by its location in that
                        // folder.
                        var imageFileInfo = new ImageFileList(map, CachedContextCallBack.AppDomainContextLibrary.DataPathFileName, CachedContextCallBack.AppDomainContextLibrary.DataPathFileName);
                        var res = ContextCallBack.ImportImageFile(imageFileInfo, resImport.Data.Name, null, null, true);
                        if (res != null && res.IsError)
                        {
                            return ResultServiceHelper.NewDataResultEmpty<string>(res);
                        }
                        // The local file is deleted once the gallery holds the image, and only its
                        // name goes back into the category text.
                        map.Delete();
                        return ResultServiceHelper.NewDataResultOk(resImport.Data.Name);
                    }
                    else
                        return ResultServiceHelper.NewDataResultEmptyWarning<string>(Resources.SR.FileNotFound + resImport.Data.FullName);
                }
            }
        }
        /// <summary>
        /// Only connectors that define a row proxy are supported, and any other connector throws
        /// OxTechnicalException.
        /// </summary>
        protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
        {
            if (!args.SchemaEntity.CallBackDataRowProxyDefined)
            {
                throw new OxTechnicalException("Unsupported connector:" + args.SchemaEntity.InformationsConnector.TypeOfConnector.GetType());
            }
            using (var argsProxy = args.SchemaEntity.CallBackDataRowProxy.NewArgs(args, args.SchemaEntity.GetDescriptionMemberEntityByIdentifName(identifProductFieldCategory)))
            {
                // An empty or DBNull cell reads as null, so the row is skipped and the category
                // stays unchanged.
                argsProxy.IgnoreDBNull = true;
                argsProxy.DefaultValue = null;
                var categoryName = (string)args.SchemaEntity.CallBackDataRowProxy.GetValueDataRow(this, argsProxy);
                if (!STRUtils.IsNullOrEmpty(categoryName))
                {
                    categoryName = ImportImageFromCategories(argsProxy, categoryName);
                    var entity = CheckAndCast(args.CurrentEntity);
                    // The processed text is assigned only for category numbers 1 to 3, and every
                    // other value is silently ignored.
                    switch (nCategory)
                    {
                        case 1:
                            entity.Category1.Name = categoryName;
                            break;

                        case 2:
                            entity.Category2.Name = categoryName;
                            break;
                        case 3:
                            entity.Category3.Name = categoryName;
                            break;
                        default:
                            break;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Indique si le CallBack est sérialisable.
        /// Si 'True' alors, le CallBack peut être chargé à partir d'un fichier Xml. 
        /// A savori tous les CallBack provenant de librairies assemblies
        /// </summary>
        public override bool IsSerializable
        {
            // Always true, which allows this callback to be loaded from an Xml definition.
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Resets the context's image counter once per mapping run, before any row is processed,
        /// and does nothing when no context is set.
        /// </summary>
        protected override void DoInitCallBack(object sender, IBeginMapEntityCallBackArgs args)
        {
            if (this.ContextCallBack != null)
                this.ContextCallBack.ResetImagesCount();

        }

        #endregion

        #region IComparable membres
        /// <summary>
        /// Compare l'instance actuelle à un objet du même type et retourne une valeur d'entier signé indiquant la position relative dans l'ordre de tri.
        /// </summary>
        /// <param name="obj">Objet à comparer. </param>
        /// <returns>
        /// Valeur signée inférieure,égale ou supérieure à zéro indiquant que cette instance précède, se produit dans la même position, ou suit l'autre objet spécifié dans l'ordre de tri.
        /// </returns>
        public int CompareTo(object obj)
        {
            // Instances of this type are ordered by Name, while any other object, including null,
            // makes this instance sort first.
            if (obj is OxItemExtendedCategoryImageCallBack)
            {
                return this.Name.CompareTo((obj as OxItemExtendedCategoryImageCallBack).Name);
            }
            else
                return -1;
        }
        #endregion
    }
}
