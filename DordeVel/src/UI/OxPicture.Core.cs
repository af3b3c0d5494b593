using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Diagnostics.CodeAnalysis;
using DordeVel.UI.UIInterfaces;

namespace DordeVel.UI
{
    #region Source

    /// <summary>
    /// Where full screen display happens: the owner form or a separate preview form.
    /// </summary>
    [Serializable()]
    public enum PictureBoxFullScreenMode
    {
        OwnerForm,
        PreviewForm
    }

    /// <summary>
    /// Flags: any mix of triggers may enable full screen; All is 15.
    /// </summary>
    [Serializable()]
    [Flags()]
    public enum PictureBehaviorMode
    {
        None = 0,
        FullScreen_DbClick = 1,
        FullScreen_F11 = 2,
        FullScreen_Enter = 4,
        FullScreen_Click = 8,
        All = FullScreen_DbClick | FullScreen_F11 | FullScreen_Enter | FullScreen_Click
    }

    /// <summary>
    /// Internal view used by the framework to drive preview and full screen.
    /// </summary>
    internal interface IInternalOxPicture : IOxPicture
    {
        bool PreviewImageEnabled { get; }

        PictureBoxFullScreenMode FullScreenMode { get; set; }
        FormViewMode ViewMode { get; }

        OxSDIFormComponent SdiForm { get; }

        bool PreviewImageFormVisible { get; }

        bool DesignMode { get; }

        PreviewImageForm PreviewForm { get; set; }


        void PreviewImage();
        void ClosePreviewForm();

        bool ResizeImage { get; }
        Color BackColor { get; }
    }
    public interface IOxPicture : DordeVel.UI.UIInterfaces.IOxControl,ISupportInitialize
    {
        #region SRDoc
        /// <summary>
        /// Indique comment réagir si on décide d'utiliser le mode fullscreen de la propriété PreviewImage true	
        /// par défaut intitialiser sur form propriètaire
        /// </summary>
        #endregion  
        PictureBehaviorMode BehaviorMode { get; set; }

        /// <summary>
        /// new hides the inherited Image member of the same name.
        /// </summary>
        new Image Image { get; set; }
        Image InitialImage { get; set; }

        /// <summary>
        /// TRUE signifie le clonage du l'image de la propriété Image
        /// </summary>
        bool CloneImage { get; set; }
        /// <summary>
        /// TRUE signifie le clonage du l'image de la propriété InitialImage
        /// </summary>
        bool CloneInitialImage { get; set; }
    }

    #endregion

}
