/*
 * Helpers shared by picture controls: copying, resizing and freeing their images, and showing an
 * image full screen. When a clone flag is set, the control owns a private copy that is replaced or
 * freed here. Otherwise the caller's image is used as given and is never freed by these helpers.
 */
using System;
using System.Windows.Forms;
using Drawing = System.Drawing;

using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.OxDrawing;

namespace DordeVel.UI
{
    internal static class OxPictureImageHelper
    {
        private static Drawing.Image ResizeImage(Control picture, Drawing.Image newImage)
        {
            // The transformation fits the image to a square of the control's longer side, keeping
            // proportions.
            using (OxConstrainProportionsTransformation transformation = (OxConstrainProportionsTransformation)OxTransformationMode.ConstrainProportionsTransformationInfo.NewDrawingClass())
            {
                try
                {
                    transformation.Constrain = ConstrainDimension.Auto;
                    // For a 300x200 control the size is 300.
                    transformation.Size = (picture.Width > picture.Height) ? picture.Width : picture.Height;
                    transformation.Processing(newImage);

                    // The result is copied into a new Bitmap so it survives the Reset and disposal
                    // of the transformation.
                    return new Drawing.Bitmap(transformation.DestinationImage);
                }
                finally
                {
                    transformation.Reset();
                }
            }
        }

        public static void OxPictureBox_Disposed(object sender, EventArgs e)
        {
            // Only images marked as cloned are freed, since the others belong to the caller.
            IOxPicture pb = (IOxPicture)sender;

            if (pb.CloneImage)
                ClassUtils.FreeObject(pb.Image);
            if (pb.CloneInitialImage)
                ClassUtils.FreeObject(pb.InitialImage);
        }

        public static Drawing.Image SetNewImage<T>(T pictureBox, Drawing.Image newImage)
            where T : Control, IInternalOxPicture
        {
            // With cloning, the returned copy (resized if asked) replaces the old image, which is
            // freed in finally after the copy exists. A null new image returns null, and the old
            // copy is still freed.
            if (pictureBox.CloneImage)
            {
                Drawing.Image image = pictureBox.Image;
                try
                {
                    IInternalOxPicture pic = pictureBox;

                    if (pic != null && pic.ResizeImage)
                        return (newImage != null) ? ResizeImage(pictureBox, newImage) : null;
                    else
                        return (newImage != null) ? new Drawing.Bitmap(newImage) : null;
                }
                finally
                {
                    ClassUtils.FreeAndNull(ref image);
                }
            }
            else
                return newImage;

        }

        public static Drawing.Image SetNewInitialImage(IOxPicture pictureBox, Drawing.Image newInitialImage)
        {
            if (pictureBox.CloneInitialImage)
            {
                Drawing.Image image = pictureBox.InitialImage;
                try
                {
                    return (newInitialImage != null) ? new Drawing.Bitmap(newInitialImage) : null;
                }
                finally
                {
                    ClassUtils.FreeAndNull(ref image);
                }
            }
            else
                return newInitialImage;
        }

        public static PictureBehaviorMode BehaviorModeDbClickClick(PictureBehaviorMode behaviorMode)
        {
            // With FullScreen_Click set, only the double-click, F11 and Enter flags survive, and
            // the click flag itself is cleared.
            if ((PictureBehaviorMode.FullScreen_Click & behaviorMode) == PictureBehaviorMode.FullScreen_Click)
                return behaviorMode & (PictureBehaviorMode.FullScreen_DbClick | PictureBehaviorMode.FullScreen_F11 | PictureBehaviorMode.FullScreen_Enter);
            else
                return behaviorMode;
        }

        public static PictureBehaviorMode BehaviorModeClick(PictureBehaviorMode behaviorMode)
        {
            // With FullScreen_Click set, only F11, Enter and click survive, so a double-click
            // action no longer matches.
            if ((PictureBehaviorMode.FullScreen_Click & behaviorMode) == PictureBehaviorMode.FullScreen_Click)
                return behaviorMode & (PictureBehaviorMode.FullScreen_F11 | PictureBehaviorMode.FullScreen_Enter | PictureBehaviorMode.FullScreen_Click);
            else
                return behaviorMode;
        }

        private static void FullScreen(Form form, EventHandler afterResize)
        {
            // Toggles the form: a borderless form returns to a sizable normal window, any other
            // form becomes borderless and maximized. afterResize is called in both cases.
            if (form.FormBorderStyle == FormBorderStyle.None)
            {
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.WindowState = FormWindowState.Normal;
            }
            else
            {
                form.SuspendLayout();
                form.FormBorderStyle = FormBorderStyle.None;
                form.WindowState = FormWindowState.Maximized;
                form.ResumeLayout();
            }

            if (afterResize != null)
                afterResize(form, EventArgs.Empty);
        }

        public static void ShowFullScreen<T>(T picture, PictureBehaviorMode action, EventHandler afterResize)
            where T : Control, IInternalOxPicture
        {
            // Returns quietly when preview is disabled, in the designer, or with no image.
            if (!picture.PreviewImageEnabled)
                return;

            if (picture.DesignMode)
                return;

            if (picture.Image == null)
                return;


            // Every bit of the action must be allowed by the filtered mode. For example, mode
            // Click|DbClick filters to Click, so a DbClick action does nothing.
            if ((BehaviorModeClick(picture.BehaviorMode) & action) == action)
            {
                Form parentForm = picture.FindForm();
                if (parentForm == null)
                    return;

                // OwnerForm mode toggles the hosting form instead of opening a preview window.
                if (picture.FullScreenMode == PictureBoxFullScreenMode.OwnerForm)
                {
                    FullScreen(parentForm, afterResize);
                    return;
                }

                PreviewImageForm previewForm;
                if (picture.ViewMode == FormViewMode.SDI)
                {
                    previewForm = picture.SdiForm.ShowSDIForm<PreviewImageForm>(parentForm);
                    // The picture and preview are linked only when the preview is not already
                    // shown; the image is refreshed either way.
                    if (!picture.PreviewImageFormVisible)
                    {
                        picture.PreviewForm = previewForm;
                        picture.PreviewForm.OxPicture = picture;
                    }
                    previewForm.Image = picture.Image;
                }
                else
                {
                    previewForm = new PreviewImageForm();
                    picture.PreviewForm = previewForm;
                    picture.PreviewForm.OxPicture = picture;
                    picture.PreviewForm.Image = picture.Image;
                    // The modal dialog blocks until closed and is disposed right after.
                    previewForm.ShowDialog(parentForm);
                    previewForm.Dispose();
                }
            }
        }
    }
}
