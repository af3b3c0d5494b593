/*
 * Offers a drop-down list of neutral culture names for choosing the culture of a localized title
 * in the property grid. EditValue opens the list only for a title whose Id is still null and
 * reuses one list control per editor. Start hands that control the editor service and the current
 * value, DropDownControl blocks until the list closes, and End clears both after the chosen value
 * has been read.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Globalization;
using IxdeNia.Sys.ITCCollection.ITCSpecialized;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace OxServices.Design.ApplicationDomain.Loader
{
    [System.Runtime.InteropServices.ComVisible(true), System.Security.Permissions.HostProtection(System.Security.Permissions.SecurityAction.LinkDemand, SharedState = true)]
    public sealed class OxNameCultureInfoEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null)
            {
                if (context.Instance is IOxSRTitlePlugIn)
                {
                    IOxSRTitlePlugIn t=(IOxSRTitlePlugIn)context.Instance;
                    IWindowsFormsEditorService presenter = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                    if (presenter == null)
                    {
                        return value;
                    }
                    // Once a title has an Id, its culture is kept and the value is returned
                    // unchanged.
                    if (t.Id != null)
                    {
                        return value;
                    }

                    // Created on first use and kept for later edits, so the list items are filled
                    // once per editor.
                    if (cultureNameUI == null)
                        cultureNameUI = new CultureNameUI(this);

                    cultureNameUI.Start(presenter, value);
                    presenter.DropDownControl(cultureNameUI);
                    // If the drop-down closes without a click or Enter, Value still holds what
                    // Start stored, so the value stays as it was.
                    value = cultureNameUI.Value;
                    cultureNameUI.End();
                }
            }

            return value;
        }

        public override bool IsDropDownResizable
        {
            get
            {
                return true;
            }
        } 

        private CultureNameUI cultureNameUI;

        private class CultureNameUI : ListBox
        {
            /// <summary>
            /// Filled once for the class from the neutral cultures, skipping the invariant culture
            /// whose name is empty, in a collection that compares names ignoring case.
            /// </summary>
            private static ITCStringCollection _CulturesNames = init();
            private static ITCStringCollection init()
            {
                ITCStringCollection list = new ITCStringCollection(IxdeNia.Sys.StringIdComparerType.IgnoreCase);
                foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
                {
                    if (!STRUtils.IsNullOrEmpty(ci.Name))
                    {
                        list.Add(ci.Name);
                    }
                }
                return list;
            }

            public CultureNameUI(UITypeEditor editor)
            {
                this.BorderStyle = BorderStyle.None;
                this.editor = editor;
                ITCStringEnumerator enumerator = _CulturesNames.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    string cultureName = enumerator.Current;
                    this.Items.Add(cultureName);
                }
            }

            public void End()
            {
                this.edSvc = null;
                this.value = null;
            }

            /// <summary>
            /// Takes the selected name, or null when nothing is selected, and closes the drop-down.
            /// </summary>
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                this.value = this.SelectedItem;
                this.edSvc.CloseDropDown();
            }

            /// <summary>
            /// Enter without Ctrl or Alt acts like a click; all other keys go to the ListBox.
            /// </summary>
            protected override bool ProcessDialogKey(Keys keyData)
            {
                if (((keyData & Keys.KeyCode) == Keys.Return) && ((keyData & (Keys.Control | Keys.Alt)) == Keys.None))
                {
                    this.OnClick(EventArgs.Empty);
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }

            public void Start(IWindowsFormsEditorService edSvc, object value)
            {
                this.edSvc = edSvc;
                this.value = value;
            }

            public object Value
            {
                get
                {
                    return this.value;
                }
            }

            private UITypeEditor editor;
            private System.Windows.Forms.Design.IWindowsFormsEditorService edSvc;
            private object value;
        }
    }
}
