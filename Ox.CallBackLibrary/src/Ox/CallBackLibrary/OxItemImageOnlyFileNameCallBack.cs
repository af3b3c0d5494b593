/*
 * Fills a product entity's empty image list from its ten numbered sets of flat image file-name
 * properties while a mapping callback runs. DoOnCallBack takes the callback's current entity. Only
 * when that entity is a DataPlugProductEntity with an image list count of zero does it append ten
 * entries and copy the zoom, detail and thumbnail names into them in order. It returns an OK
 * result whether or not anything changed. CompareTo orders callbacks of this type by Name.
 */
namespace Ox.CallBackLibrary
{
    using System;

    using Ox.CommonApplicationServices;
    using OxConnectorEntity.CallBack;
    using Ox.Sys.OxServices.Contracts;
    using Ox.WinApplicationServices.WinEntity;

    using Sys.OxServices.Helpers;
    using System.Runtime.Serialization;

    [Serializable]
    public sealed class OxItemImageOnlyFileNameCallBack : AbstractMapEntityCallBack, IComparable
	{

        /// <summary>
        /// Always true for this callback type, in line with the Serializable attribute on the
        /// class.
        /// </summary>
        public override bool IsSerializable { get { return true; } }
        /// <summary>
        /// Runs after deserialization and does nothing, since the class declares no fields of its
        /// own to rebuild.
        /// </summary>
        [OnDeserialized]
        private void Deserialized(StreamingContext context) { }
        protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
        {
            DataPlugProductEntity entity = args.CurrentEntity as DataPlugProductEntity;

                // The zero-count check makes the fill happen at most once per entity, so running
                // the callback again on the same entity does not add another ten entries. Entities
                // of any other type give null from the cast and are skipped.
                if (entity != null && entity.ImageListIdCount() == 0)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        // Each pass appends one entry with null arguments and then writes to
                        // ImagesList[i]. That indexing depends on the list starting empty and
                        // growing by exactly one entry per pass.
                        entity.AddToImagesListId(null, null, null);
                        // Slot i takes the properties with suffix i + 1, and slot 0 takes the
                        // unsuffixed ones. For example, i = 4 copies ZoomImgFileName5,
                        // DetailImgFileName5 and ThumbnailImgFileName5.
                        switch (i)
                        {
                            case 0:
                                // Values are copied as they are, including null, so all ten
                                // entries are created even when a numbered set is empty.
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName;
                                break;
                            case 1:
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName2;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName2;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName2;
                                break;
                            case 2:
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName3;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName3;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName3;
                                break;
                            case 3:
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName4;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName4;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName4;
                                break;
                            case 4:
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName5;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName5;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName5;
                                break;
                            case 5:
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName6;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName6;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName6;
                                break;
                            case 6:
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName7;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName7;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName7;
                                break;
                            case 7:
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName8;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName8;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName8;
                                break;
                            case 8:
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName9;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName9;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName9;
                                break;
                            case 9:
                                entity.ImagesList[i].ZoomImgFileName = entity.ZoomImgFileName10;
                                entity.ImagesList[i].ImgFileName = entity.DetailImgFileName10;
                                entity.ImagesList[i].ThumbnailImgFileName = entity.ThumbnailImgFileName10;
                                break;
                        }
                    }
                }
            // The result is OK in every case, including when the entity was not filled.
            return ResultServiceHelper.NewResultOK();
        }

        public int CompareTo(object obj)
        {
            // Any other object, including null, gives -1, placing this callback before it.
            if (obj is OxItemImageOnlyFileNameCallBack)
            {
                return Name.CompareTo((obj as OxItemImageOnlyFileNameCallBack).Name);
            }
            else
            {
                return -1;
            }
        }
    }
}
