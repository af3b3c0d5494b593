/*
 * Collects LinkedImageProduct items and merges items that point to the same product, so that
 * product's image list grows instead of being duplicated. Add takes the incoming item's first
 * store-view key as the match key. For each store view it attaches the item's image to the matched
 * or newly stored item, and it fills the small and big image names when the first image lands.
 * Save runs after the adds: it clears category references and writes every linked product back
 * through ProductApplicationService.
 */
using System.Collections;
using System.Collections.Generic;
using Ox.CommonApplicationServices;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
namespace Ox.CallBackLibrary
{
    /// <summary>
    /// Implements ICollection over a private List; Count, CopyTo and enumeration go straight to
    /// that list.
    /// </summary>
    public class LinkImageProductCollection : ICollection<LinkedImageProduct>
    {
        private List<LinkedImageProduct> lipCollection = new List<LinkedImageProduct>();

        /// <summary>
        /// Opens a service session for the identity, updates every store-view product of every
        /// item, then ends the session; the updates pass startSession: false because the session is
        /// opened here.
        /// </summary>
        public void Save(IWSIdentity identity, bool assignCategory)
        {
            Ox.WinApplicationServices.WinApplicationServices.StartSession(identity);
            using (ProductApplicationService productApplicationService = new ProductApplicationService())
            {

                foreach (LinkedImageProduct lip in lipCollection)
                {
                    if (lip.LinkedProduct != null)
                    {
                        foreach (string storeViewCode in lip.LinkedProduct.Keys)
                        {
                            // The filter is ItemSKU equal to the product's SKU plus a Language
                            // condition, and the two are combined with AND at the update.
                            List<IITCCritere> criteres = new List<IITCCritere>();
                            criteres.Add(new ITCEqualExpression("ItemSKU", lip.LinkedProduct[storeViewCode].ItemSKU));
                            // A null or empty store-view code matches rows whose Language is null,
                            // not rows holding an empty string.
                            if (string.IsNullOrEmpty(storeViewCode))
                            {
                                criteres.Add(new ITCNullExpression("Language"));
                            }
                            else
                            {
                                criteres.Add(new ITCEqualExpression("Language", storeViewCode));
                            }
                            // Category1 to Category10 are each disposed and set to null before the
                            // update, so the entity passed to Update carries no category objects.
                            if (lip.LinkedProduct[storeViewCode].Category1 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category1.Dispose();
                                lip.LinkedProduct[storeViewCode].Category1 = null;
                            }
                            if (lip.LinkedProduct[storeViewCode].Category2 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category2.Dispose();
                                lip.LinkedProduct[storeViewCode].Category2 = null;
                            }
                            if (lip.LinkedProduct[storeViewCode].Category3 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category3.Dispose();
                                lip.LinkedProduct[storeViewCode].Category3 = null;
                            }
                            if (lip.LinkedProduct[storeViewCode].Category4 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category4.Dispose();
                                lip.LinkedProduct[storeViewCode].Category4 = null;
                            }
                            if (lip.LinkedProduct[storeViewCode].Category5 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category5.Dispose();
                                lip.LinkedProduct[storeViewCode].Category5 = null;
                            }
                            if (lip.LinkedProduct[storeViewCode].Category6 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category6.Dispose();
                                lip.LinkedProduct[storeViewCode].Category6 = null;
                            }
                            if (lip.LinkedProduct[storeViewCode].Category7 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category7.Dispose();
                                lip.LinkedProduct[storeViewCode].Category7 = null;
                            }
                            if (lip.LinkedProduct[storeViewCode].Category8 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category8.Dispose();
                                lip.LinkedProduct[storeViewCode].Category8 = null;
                            }
                            if (lip.LinkedProduct[storeViewCode].Category9 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category9.Dispose();
                                lip.LinkedProduct[storeViewCode].Category9 = null;
                            }
                            if (lip.LinkedProduct[storeViewCode].Category10 != null)
                            {
                                lip.LinkedProduct[storeViewCode].Category10.Dispose();
                                lip.LinkedProduct[storeViewCode].Category10 = null;
                            }
                            productApplicationService.Update(new ITCAndJunction(criteres.ToArray()), lip.LinkedProduct[storeViewCode], identity, startSession: false);
                        }
                    }
                }
            }
            // Ends the session opened at the start, after the service has been disposed.
            Ox.WinApplicationServices.WinApplicationServices.EndSession(identity);

        }


        /// <summary>
        /// Looks for a stored item whose product under the incoming item's first store-view key has
        /// the same Id. If one is found, the image is merged into it; otherwise the incoming item
        /// itself is stored and receives its own image entries.
        /// </summary>
        public void Add(LinkedImageProduct item)
        {
            bool exist = false;
            LinkedImageProduct existingLip = item;

            // Held as the interface, so the Reset below rewinds this enumerator and not a boxed copy
            // of the struct.
            IEnumerator<string> enumFixed = item.LinkedProduct.Keys.GetEnumerator();

            // Positions on the first key the enumerator returns, and only that key decides
            // matching; for example, a stored item with the same product Id under that key counts
            // as the same product.
            enumFixed.MoveNext();

            foreach (LinkedImageProduct l in lipCollection)
            {
                // The Count check keeps an empty incoming item from matching anything; if several
                // stored items match, the last one is used because the loop doesn't stop.
                if (item.LinkedProduct.Count > 0 && l.LinkedProduct.ContainsKey(enumFixed.Current) && l.LinkedProduct [enumFixed.Current].Id == item.LinkedProduct[enumFixed.Current].Id)
                {
                    exist = true;
                    existingLip = l;
                }
            }
            // Items with no linked product are neither stored nor merged.
            if (existingLip.LinkedProduct != null && existingLip.LinkedProduct.Count > 0)
            {
                if (!exist)
                    lipCollection.Add(existingLip);

                // Rewinds to walk every store-view key of the incoming item, including the first
                // one used for matching.
                enumFixed.Reset();
                while (enumFixed.MoveNext())
                {
                    // If this image's file name is already in the product's list for this store
                    // view, Add returns at once and the remaining store views are left as they
                    // are.
                    foreach (var listID in existingLip.LinkedProduct[enumFixed.Current].ImagesList)
                    {
                        if (listID.ImgFileName == ((ImageFileList)item.DicImageList[enumFixed.Current]).FileName.ExtractFileName())
                        {
                            return;
                        }
                    }
                    // Caps each product's image list at 10 entries; further images are skipped
                    // without notice.
                    if (existingLip.LinkedProduct[enumFixed.Current].ImageListIdCount() < 10)
                    {
                        existingLip.LinkedProduct[enumFixed.Current].AddToImagesListId(item.ImageListEntities[enumFixed.Current].ImgFileName, item.ImageListEntities[enumFixed.Current].ThumbnailImgFileName, item.ImageListEntities[enumFixed.Current].ZoomImgFileName);
                    }

                    // When the list holds exactly one image after adding, that image's thumbnail
                    // and main file names become the product's small and big image.
                    if (existingLip.LinkedProduct[enumFixed.Current].ImageListIdCount() == 1)
                    {
                        existingLip.LinkedProduct[enumFixed.Current].SmallImgFileName =
                            existingLip.LinkedProduct[enumFixed.Current].ImagesList[0].ThumbnailImgFileName;
                        existingLip.LinkedProduct[enumFixed.Current].BigImgFileName =
                           existingLip.LinkedProduct[enumFixed.Current].ImagesList[0].ImgFileName;
                    }
                }
            }
        }


        public void Clear()
        {
            lipCollection.Clear();
        }

        /// <summary>
        /// Matches on the first store-view key, requiring the same product Id and the same full
        /// image file path under that key; every stored item is scanned and the result is true if
        /// any matched.
        /// </summary>
        public bool Contains(LinkedImageProduct item)
        {
            bool exist = false;

            var enumFixed = item.LinkedProduct.Keys.GetEnumerator();

            enumFixed.MoveNext();

            foreach (LinkedImageProduct l in lipCollection)
            {
                if (l.LinkedProduct[enumFixed.Current].Id == item.LinkedProduct[enumFixed.Current].Id && ((ImageFileList)l.DicImageList[enumFixed.Current]).FileName == ((ImageFileList)item.DicImageList[enumFixed.Current]).FileName)
                {
                    exist = true;
                }
                
            }

            return exist;
        }

        public void CopyTo(LinkedImageProduct[] array, int arrayIndex)
        {

            lipCollection.CopyTo(array, arrayIndex);

        }

        public int Count
        {
            get { return lipCollection.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(LinkedImageProduct item)
        {
            var remove = false;

            if (Contains(item))
            {
                remove = true;

            }

            return remove;
        }

        public System.Collections.Generic.IEnumerator<LinkedImageProduct> GetEnumerator()
        {
            return lipCollection.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return lipCollection.GetEnumerator();
        }
    }
}
