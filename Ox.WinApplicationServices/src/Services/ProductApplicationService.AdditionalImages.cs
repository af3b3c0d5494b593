/*
 * Records a product's current big, small and zoom image file names into one of ten numbered
 * additional-image slots on a DataProductExt, and appends the same three names to the product's
 * image list through AddToImagesListId. CreateAdditionalImageImgFile is the entry point. It walks
 * the slots in order from 1 to 10 and asks the matching private predicate whether that slot
 * already holds exactly this set of three names. The first slot whose predicate answers false
 * receives the names, replacing whatever it held, and the walk stops there. The predicates only
 * read both objects; every write happens in the entry point, and slot 6 also copies the names into
 * the product's ImagesList entry at index 5.
 */
using OxSys = global::IxdeNia.Sys;
using global::Ox.WinApplicationServices.Contracts;
using global::Ox.WinCRUDServices;
using OxApp = global::Ox.CommonApplicationServices.Contracts;


namespace Ox.WinApplicationServices.Services
{
    /// <summary>
    /// 18/02/2009
    /// patch (b) : correction pour prise en charge de plusieurs images additionnels d'un même produit
    /// </summary>

    #region >===- CLASS -> PRODUCT.APPLICATION.SERVICE
    public partial class ProductApplicationService : WinApplicationServices
    {
        #region methods -> private
        /// <summary>
        /// Returns true only when all three slot 1 names have content and each one equals the
        /// product's matching name. Any blank slot name or any mismatch gives false, which the
        /// caller reads as "write into slot 1". For example, slot 1 holding (a.jpg, a_s.jpg,
        /// a_z.jpg) and a product with (a.jpg, a_s.jpg, b_z.jpg) passes the first five tests, fails
        /// the zoom test and falls through to false.
        /// </summary>
        private static bool AdditionalImageImgFileName1Exist(DataProductExt dataProductExt,
                                                            IDataPlugProductEntity product)
        {
            // An empty slot counts as not holding the names, so a blank slot 1 is always the one
            // filled.
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName1))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName1))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName1))
                    {
                        // The comparisons pair big with big, thumbnail with small and zoom with
                        // zoom. A slot holding the same three names in a different arrangement
                        // does not match.
                        if (dataProductExt.AdditionalImageImgFileName1 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName1 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName1 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            // None of the nested ifs has an else branch, so every failed test, whether a blank
            // slot name or a mismatch, ends here.
            return false;
        }
        /// <summary>
        /// Same test as for slot 1, applied to the slot 2 fields. The caller consults it only after
        /// slot 1 was found to hold exactly this set, so a true result means slots 1 and 2 both
        /// hold it.
        /// </summary>
        private static bool AdditionalImageImgFileName2Exist(DataProductExt dataProductExt,
                                                     IDataPlugProductEntity product)
        {
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName2))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName2))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName2))
                    {
                        if (dataProductExt.AdditionalImageImgFileName2 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName2 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName2 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Slot 3 version. It is reached only when slots 1 and 2 both hold this exact set, so a
        /// true result means the same names already sit in three slots.
        /// </summary>
        private static bool AdditionalImageImgFileName3Exist(DataProductExt dataProductExt,
                                                     IDataPlugProductEntity product)
        {
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName3))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName3))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName3))
                    {
                        if (dataProductExt.AdditionalImageImgFileName3 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName3 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName3 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Slot 4 version. It keeps the same order: all three slot names are checked for content
        /// before any comparison with the product.
        /// </summary>
        private static bool AdditionalImageImgFileName4Exist(DataProductExt dataProductExt,
                                                     IDataPlugProductEntity product)
        {
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName4))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName4))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName4))
                    {
                        if (dataProductExt.AdditionalImageImgFileName4 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName4 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName4 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Slot 5 version. Like the others, it reads both arguments but modifies neither.
        /// </summary>
        private static bool AdditionalImageImgFileName5Exist(DataProductExt dataProductExt,
                                                     IDataPlugProductEntity product)
        {
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName5))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName5))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName5))
                    {
                        if (dataProductExt.AdditionalImageImgFileName5 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName5 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName5 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Slot 6 version. When it returns false, the caller takes the only branch that also writes
        /// into the product's ImagesList.
        /// </summary>
        private static bool AdditionalImageImgFileName6Exist(DataProductExt dataProductExt,
                                                     IDataPlugProductEntity product)
        {
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName6))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName6))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName6))
                    {
                        if (dataProductExt.AdditionalImageImgFileName6 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName6 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName6 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Slot 7 version of the same six-step check, with the names compared by position.
        /// </summary>
        private static bool AdditionalImageImgFileName7Exist(DataProductExt dataProductExt,
                                                     IDataPlugProductEntity product)
        {
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName7))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName7))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName7))
                    {
                        if (dataProductExt.AdditionalImageImgFileName7 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName7 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName7 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Slot 8 version. It returns true only after all three slot names pass the content check
        /// and all three equal the product's names.
        /// </summary>
        private static bool AdditionalImageImgFileName8Exist(DataProductExt dataProductExt,
                                                     IDataPlugProductEntity product)
        {
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName8))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName8))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName8))
                    {
                        if (dataProductExt.AdditionalImageImgFileName8 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName8 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName8 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Slot 9 version. Like the others, it treats a partly filled slot (for example, a big name
        /// with no zoom name) as not holding the names.
        /// </summary>
        private static bool AdditionalImageImgFileName9Exist(DataProductExt dataProductExt,
                                                     IDataPlugProductEntity product)
        {
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName9))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName9))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName9))
                    {
                        if (dataProductExt.AdditionalImageImgFileName9 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName9 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName9 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Slot 10 version, the last slot. When it also returns true, all ten slots already hold
        /// this set and the caller writes nothing.
        /// </summary>
        private static bool AdditionalImageImgFileName10Exist(DataProductExt dataProductExt,
                                                IDataPlugProductEntity product)
        {
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageImgFileName10))
            {
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageThumbnailImgFileName10))
                {
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(dataProductExt.AdditionalImageZoomImgFileName10))
                    {
                        if (dataProductExt.AdditionalImageImgFileName10 == product.BigImgFileName)
                        {
                            if (dataProductExt.AdditionalImageThumbnailImgFileName10 == product.SmallImgFileName)
                            {
                                if (dataProductExt.AdditionalImageZoomImgFileName10 == product.ZoomImgFileName)
                                    return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        #endregion
        #region methods -> private -> static
        /// <summary>
        /// Verifier si les contenu des attributs de "AdditionalImageImgFileName" des images des produits sont déja saisit
        /// </summary>
        private static void CreateAdditionalImageImgFile(DataProductExt dataProductExt,
                                                         IDataPlugProductEntity product)
        {
            // The three checks reject null and empty names, since an empty name never matches
            // any slot and would otherwise always be written into slot 1.
            if (!OxSys.Utils.STRUtils.IsNullOrEmpty(product.BigImgFileName))
            {
                // The small and zoom names must also have content before any slot is touched. If
                // any of the three is blank, the method returns with neither object changed.
                if (!OxSys.Utils.STRUtils.IsNullOrEmpty(product.SmallImgFileName))
                {
                    // Only past this point are all three product names known to have content,
                    // which the slot writes below rely on so that no slot is left partly filled.
                    if (!OxSys.Utils.STRUtils.IsNullOrEmpty(product.ZoomImgFileName))
                    {
                        // Slots are tried in order, and only the first whose predicate returns
                        // false is written. Traced on an empty DataProductExt: a product with set
                        // A fills slot 1. Calling again with A finds slot 1 matching and fills
                        // slot 2. A later call with set B finds slot 1 not matching B and writes B
                        // over slot 1.
                        if (AdditionalImageImgFileName1Exist(dataProductExt, product) == false)
                        {
                            // The names are appended to the product's image list before the slot
                            // fields are set. Each call appends at most once, in whichever branch
                            // is taken.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            // Within the slot, the fields are set in the order big, thumbnail,
                            // zoom, the same order in which the predicate tests them.
                            dataProductExt.AdditionalImageImgFileName1 = product.BigImgFileName;
                            dataProductExt.AdditionalImageThumbnailImgFileName1 = product.SmallImgFileName;
                            dataProductExt.AdditionalImageZoomImgFileName1 = product.ZoomImgFileName;
                        }
                        else if (AdditionalImageImgFileName2Exist(dataProductExt, product) == false)
                        {
                            // Reached only when slot 1 already holds exactly this set, so slot 2
                            // receives a second copy of the same names.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            dataProductExt.AdditionalImageImgFileName2 = product.BigImgFileName;
                            dataProductExt.AdditionalImageThumbnailImgFileName2 = product.SmallImgFileName;
                            dataProductExt.AdditionalImageZoomImgFileName2 = product.ZoomImgFileName;
                        }
                        else if (AdditionalImageImgFileName3Exist(dataProductExt, product) == false)
                        {
                            // Reached when slots 1 and 2 both match this set. Slot 3 is then
                            // written with the same three names.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            dataProductExt.AdditionalImageImgFileName3 = product.BigImgFileName;
                            dataProductExt.AdditionalImageThumbnailImgFileName3 = product.SmallImgFileName;
                            dataProductExt.AdditionalImageZoomImgFileName3 = product.ZoomImgFileName;
                        }
                        else if (AdditionalImageImgFileName4Exist(dataProductExt, product) == false)
                        {
                            // Reached when slots 1 to 3 all match. Slot 4 takes the names, and the
                            // list gets one more entry.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            dataProductExt.AdditionalImageImgFileName4 = product.BigImgFileName;
                            dataProductExt.AdditionalImageThumbnailImgFileName4 = product.SmallImgFileName;
                            dataProductExt.AdditionalImageZoomImgFileName4 = product.ZoomImgFileName;
                        }
                        else if (AdditionalImageImgFileName5Exist(dataProductExt, product) == false)
                        {
                            // Reached when slots 1 to 4 all match. Slot 5 takes the names.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            dataProductExt.AdditionalImageImgFileName5 = product.BigImgFileName;
                            dataProductExt.AdditionalImageThumbnailImgFileName5 = product.SmallImgFileName;
                            dataProductExt.AdditionalImageZoomImgFileName5 = product.ZoomImgFileName;
                        }
                        else if (AdditionalImageImgFileName6Exist(dataProductExt, product) == false)
                        {
                            // Unlike the other branches, slot 6 also writes the names into the
                            // image-list entry at index 5, the sixth position. This relies on
                            // ImagesList having an entry at that index once the append has run.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            // Each chained assignment below sets the slot 6 field and one property
                            // of the list entry to the same product name in a single statement.
                            // The entry is read from index 5 once per property.
                            OxApp.IImagesListIdEntity imageEntity = product.ImagesList[5];
                            imageEntity.ImgFileName = dataProductExt.AdditionalImageImgFileName6 = product.BigImgFileName;
                            OxApp.IImagesListIdEntity thumbnailEntity = product.ImagesList[5];
                            // The product's small name goes to both the slot 6 thumbnail field and
                            // the entry's ThumbnailImgFileName, keeping the slot and the list
                            // entry aligned.
                            thumbnailEntity.ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName6 = product.SmallImgFileName;
                            OxApp.IImagesListIdEntity zoomEntity = product.ImagesList[5];
                            // The zoom name is written last, to both the slot and the entry,
                            // completing the set of three in both places.
                            zoomEntity.ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName6 = product.ZoomImgFileName;
                        }
                        else if (AdditionalImageImgFileName7Exist(dataProductExt, product) == false)
                        {
                            // Reached when slots 1 to 6 all match. From here on, the branches
                            // write only the slot fields, as slots 1 to 5 do.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            dataProductExt.AdditionalImageImgFileName7 = product.BigImgFileName;
                            dataProductExt.AdditionalImageThumbnailImgFileName7 = product.SmallImgFileName;
                            dataProductExt.AdditionalImageZoomImgFileName7 = product.ZoomImgFileName;
                        }
                        else if (AdditionalImageImgFileName8Exist(dataProductExt, product) == false)
                        {
                            // Reached when slots 1 to 7 all match. Slot 8 takes the names.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            dataProductExt.AdditionalImageImgFileName8 = product.BigImgFileName;
                            dataProductExt.AdditionalImageThumbnailImgFileName8 = product.SmallImgFileName;
                            dataProductExt.AdditionalImageZoomImgFileName8 = product.ZoomImgFileName;
                        }
                        else if (AdditionalImageImgFileName9Exist(dataProductExt, product) == false)
                        {
                            // Reached when slots 1 to 8 all match. Slot 9 takes the names.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            dataProductExt.AdditionalImageImgFileName9 = product.BigImgFileName;
                            dataProductExt.AdditionalImageThumbnailImgFileName9 = product.SmallImgFileName;
                            dataProductExt.AdditionalImageZoomImgFileName9 = product.ZoomImgFileName;
                        }
                        else if (AdditionalImageImgFileName10Exist(dataProductExt, product) == false)
                        {
                            // Last slot. If slot 10 also matches, no branch runs, and the call
                            // ends without appending to the image list or changing any slot.
                            product.AddToImagesListId(product.BigImgFileName, product.SmallImgFileName, product.ZoomImgFileName);
                            dataProductExt.AdditionalImageImgFileName10 = product.BigImgFileName;
                            dataProductExt.AdditionalImageThumbnailImgFileName10 = product.SmallImgFileName;
                            dataProductExt.AdditionalImageZoomImgFileName10 = product.ZoomImgFileName;
                        }
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
