using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Liste d'images
    /// </summary>
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot(XMLRootName.ProductImageList)]
    public class ProductImageListEntity : ValnetiaEntity, IProductImageListEntity
    {
        /// <summary>
        /// The entity owns these images. Dispose and the setter both dispose them.
        /// </summary>
        private List<ImagesListEntity> imageList;

        internal ProductImageListEntity()
            : base()
        {
            imageList = new List<ImagesListEntity>();
        }

        protected override void ExpliciteDispose()
        {
            CollectionUtils.ClearAndDispose(imageList);
            base.ExpliciteDispose();
        }

        [XmlArray(XMLArrayName.ImageList)]
        [XmlArrayItem(XMLArrayItemName.Image, Type = typeof(ImagesListEntity))]
        public ImagesListEntity[] ImageList
        {
            get { return this.imageList.ToArray(); }
            set
            {
                // Old images that are not in the new array are disposed before the new ones are added.
                // Passing null clears the list and then throws.
                List<ImagesListEntity> removed = this.imageList.FindAll(image => value == null || Array.IndexOf(value, image) < 0);
                this.imageList.Clear();
                CollectionUtils.ClearAndDispose(removed);
                this.imageList.AddRange(value);
            }
        }

        IImagesListEntity[] IProductImageListEntity.ImageList
        {
            get { return this.ImageList; }
        }

        /// <summary>
        /// Ajoute une image a la suite dans la liste d'images
        /// </summary>
        /// <param name="imageListEntity"></param>
        public void Add(ImagesListEntity imageListEntity)
        {
            this.imageList.Add(imageListEntity);
        }
    }
}
