namespace Ox.CallBackLibrary
{
    using Ox.CallBackLibrary.Rules;
    using Ox.Sys.OxServices.OxDrawing;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.WinApplicationServices.WinEntity;
    using System;

    /// <summary>
    /// Définie le contexte ContextImageCallBack pour le client Win
    /// </summary>
    [ContractContextCallBackLibrary]
    public interface IContextImageCallBack : IDisposable
    {
        /// <summary>
        /// Renvoi la propriete ImportImageFile
        /// </summary>
        IOxImportImageProvider ImportImageProxy { get; }

        /// <summary>
        /// Renvoi le TagNameThumbnail
        /// </summary>
        string TagNameThumbnail { get; }

        /// <summary>
        /// Renvoi le TagNamemMainImageMode
        /// </summary>
        string TagNamemMainImageMode { get; }

        /// <summary>
        /// Renvoi le TagNameLargeImageMode
        /// </summary>
        string TagNameLargeImageMode { get;}

        /// <summary>
        /// Importé l'image.
        /// </summary>
        /// <param name="imageFileInfo">The image file information.</param>
        /// <param name="imageSource">The image source.</param>
        /// <param name="categoryName">Name of the category.</param>
        /// <param name="outputFileName">Name of the output file.</param>
        /// <param name="startSession">if set to <c>true</c> start session.</param>
        /// <returns>Le resultat de la fonction</returns>
        IResult ImportImageFile(ImageFileList imageFileInfo, string imageSource, string categoryName, string outputFileName, bool startSession);

        /// <summary>
        /// Reset les images
        /// </summary>
        void ResetImagesCount();

        /// <summary>
        /// Gets or sets the transformation image.
        /// </summary>
        /// <value>
        /// The transformation image.
        /// </value>
        OxTransformationImage TransformationImage { get; set;}
    }
}
