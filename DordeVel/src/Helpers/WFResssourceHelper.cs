using System;
using System.IO;

using System.Drawing;
using System.Windows.Forms;

using IxdeNia.Sys.Utils;
using System.Security.Permissions;

namespace DordeVel.Helpers
{
    /// <summary>
    /// Cette classe permet de charger des ressources 
    /// à partir des ressources d'évolution si elle existe;
    /// dans l'inverse on charge cette ressource que dan le répertoire
    /// de l'exécutable.
    /// </summary>
    public static class WFResssourceHelper
    {
        /// <summary>
        /// Charge la ressource du curseur sous forme de stream.
        /// </summary>
        /// <param name="cursorname">nom du curseur</param>
        /// <param name="assemblyType">
        /// le type de référence afin de charger la ressource 
        /// via le bon assembly.
        /// </param>
        /// <returns>le curseur windows forms</returns>
        public static Cursor LoadCursor(Type assemblyType, string cursorName)
        {
            // The stream belongs to this method and is closed once the cursor has been built, even
            // if construction throws.
            Stream streamImage = RessourceUtils.LoadStream(cursorName, assemblyType);

            try
            {
                // The Cursor constructor reads the whole stream, so closing it in the finally
                // block after the return value is built does no harm.
                return new Cursor(streamImage);
            }
            finally
            {
                streamImage.Close();
                streamImage = null;
            }
        }
        
        /// <summary>
        /// Charge en bande d'image une  ressource.
        /// En sachant que la longueur du bitmap est un multiple
        /// de la largeur d'une image.
        /// </summary>
        /// <param name="assemblyType">
        /// le type de référence afin de charger la ressource 
        /// via le bon assembly.
        /// </param>
        /// <param name="imageName">le nom de la ressource</param>
        /// <param name="imageSize">la taille d'unen image</param>
        /// <returns>liste d'image de la ressource</returns>
        public static ImageList LoadBitmapStrip(
            Type assemblyType, string imageName, Size imageSize)
        {
            // Delegates with makeTransparent false, so the point (0,0) passed here is ignored.
            return LoadBitmapStrip(assemblyType, imageName, imageSize, false, new Point(0, 0));
        }

        /// <summary>
        /// Charge en bande d'image une  ressource.
        /// En sachant que la longueur du bitmap est un multiple
        /// de la largeur d'une image. (Rend le pixel en positiion en 
        /// transparence)
        /// </summary>
        /// <param name="assemblyType">
        /// le type de référence afin de charger la ressource 
        /// via le bon assembly.
        /// </param>
        /// <param name="imageName">le nom de la ressource</param>
        /// <param name="imageSize">la taille d'unen image</param>
        /// <returns>liste d'image de la ressource</returns>
        public static ImageList LoadBitmapStrip(
            Type assemblyType, string imageName, Size imageSize, Point transparentPixel)
        {
            // Delegates with makeTransparent true, so the pixel at the given position is made
            // transparent before the strip is cut.
            return LoadBitmapStrip(assemblyType, imageName, imageSize, true, transparentPixel);
        }
        
        /// <summary>
        /// Charge une liste d'image à partir d'une ressource.
        /// </summary>
        /// <param name="assemblyType">
        /// le type de référence afin de charger la ressource 
        /// via le bon assembly.
        /// </param>
        /// <param name="imageName">le nom de la bande d'image de la ressource</param>
        /// <param name="imageSize">la taille d'unen image</param>
        /// <param name="makeTransparent">
        /// si on doit rendre transparent le pixel en position (x,y)
        /// </param>
        /// <param name="transparentPixel">
        /// le pixel en position (x,y)
        /// </param>
        /// <returns>liste d'image de la ressource</returns>
        private static ImageList LoadBitmapStrip(
            Type assemblyType, string imageName, Size imageSize,
            bool makeTransparent, Point transparentPixel)
        {
            // Builds the list that is returned to the caller, who then owns it together with its
            // images.
            ImageList imageList = new ImageList();
            Stream streamImage = RessourceUtils.LoadStream(imageName, assemblyType);
            // The stream stays open until the strip has been added, because a Bitmap built from a
            // stream may read that stream again later.
            Bitmap imageStrip = new Bitmap(streamImage, true);
            if (makeTransparent)
            {
                // This must run before AddStrip, because each image is copied out of the strip
                // when it is added.
                GraphiqueUtils.MakeTransparent(imageStrip, transparentPixel);
            }
            // ImageSize must be set before AddStrip, since it decides how the strip is cut. For
            // example, a strip 64 pixels wide with a 16x16 size gives 4 images.
            imageList.ImageSize = imageSize;
            imageList.Images.AddStrip(imageStrip);
            // The stream is not closed if any step above throws.
            streamImage.Close();
            streamImage = null;

            return imageList;
        }
    }
}
