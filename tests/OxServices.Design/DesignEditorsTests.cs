/*
 * Checks the design-time editors of two drawing types along the property grid's own path. The
 * editor is looked up from the property's type descriptor, then EditValue is driven with a
 * TestEditorService that serves as both the service provider and the context. The editor's dialog
 * is modal, so the scripted user action is attached to the form's Shown event and runs inside the
 * dialog's loop. That action must set DialogResult to close the dialog. Non-public members of the
 * image editor are reached by reflection.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Ox.Sys.OxServices.OxDrawing;
using Xunit;

namespace Ox.Tests.OxServicesDesign
{
    public class DesignEditorsTests
    {
        /// <summary>
        /// Editor service of a property grid: shows the dialog and lets <see cref="User"/> act in it
        /// once it is on screen.
        /// </summary>
        private sealed class TestEditorService : IWindowsFormsEditorService, IServiceProvider, ITypeDescriptorContext
        {
            /// <summary>
            /// Must be set before each EditValue call, because ShowDialog invokes it as soon as the
            /// form is shown. A null value here would throw inside the Shown handler.
            /// </summary>
            public Action<Form> User;
            public object Instance { get; set; }

            public DialogResult ShowDialog(Form dialog)
            {
                // The handler has to be attached before ShowDialog, which blocks until the form
                // closes and would otherwise give no chance to act.
                dialog.Shown += (s, e) => User(dialog);
                return dialog.ShowDialog();
            }
            public void DropDownControl(Control control) { }
            public void CloseDropDown() { }
            public object GetService(Type serviceType)
            {
                // Only the editor service is offered. Any other request gets null, so an editor
                // asking for anything else finds it absent.
                return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
            }
            /// <summary>
            /// The context reports no container and no descriptor, and OnComponentChanging always
            /// returns true, so the editor's change is never refused.
            /// </summary>
            public IContainer Container { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { }
        }

        private static UITypeEditor EditorOf(object component, string property)
        {
            // Resolves the editor as the property grid does, through the property's editor for the
            // UITypeEditor base type. An unknown property name makes the indexer return null and
            // this call throw.
            return (UITypeEditor)TypeDescriptor.GetProperties(component)[property].GetEditor(typeof(UITypeEditor));
        }

        /// <summary>
        /// The button must be a direct child of the form, since Controls[name] does not search
        /// nested containers.
        /// </summary>
        private static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        [Fact]
        public void WaterMarkerEditorAddsAWatermarkAndCancelRestoresTheList()
        {
            var image = new OxTransformationImage();
            UITypeEditor editor = EditorOf(image, "WaterMarkers");
            Assert.Equal("OxServices.Design.OxWaterMarkerListEditor", editor.GetType().FullName);
            var service = new TestEditorService { Instance = image };

            // First session: one add, then OK. The editor must return the same list instance,
            // edited in place and now holding one watermark.
            service.User = form => { Click(form, "AddSplitButton"); form.DialogResult = DialogResult.OK; };
            object result = editor.EditValue(service, service, image.WaterMarkers);
            Assert.Same(image.WaterMarkers, result);
            Assert.Equal(1, image.WaterMarkers.Count);
            Assert.IsAssignableFrom<OxWaterMarker>(image.WaterMarkers[0]);

            // Second session: another add, then cancel. The count staying at 1 shows that cancel
            // brings the list back to its state before the dialog opened.
            service.User = form => { Click(form, "AddSplitButton"); Click(form, "CancelOxButton"); form.DialogResult = DialogResult.Cancel; };
            editor.EditValue(service, service, image.WaterMarkers);
            Assert.Equal(1, image.WaterMarkers.Count);
        }

        [Fact]
        public void ImageEditorOffersTheSupportedPictureFormatsAndLoadsAPicture()
        {
            UITypeEditor editor = EditorOf(new OxWaterMarkerImage(), "WaterMarkerImage");
            Assert.Equal("Ox.Sys.OxServices.OxDrawing.OxImageEditor", editor.GetType().FullName);
            Assert.Equal(UITypeEditorEditStyle.Modal, editor.GetEditStyle(null));

            // GetExtensions is non-public and so is found by reflection. If it were renamed,
            // GetMethod would return null and Invoke would throw.
            var extensions = (string[])editor.GetType().GetMethod("GetExtensions", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
            Assert.Equal(new[] { "bmp", "gif", "jpeg", "jpg", "png" }, extensions);

            // A 3×2 PNG is written to memory and rewound so that LoadFromStream reads from the
            // start. A width of 3 shows the picture was actually decoded.
            var stream = new System.IO.MemoryStream();
            using (var bitmap = new System.Drawing.Bitmap(3, 2))
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            stream.Position = 0;
            var loaded = (System.Drawing.Image)editor.GetType().GetMethod("LoadFromStream", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { stream });
            Assert.Equal(3, loaded.Width);
        }
    }
}
