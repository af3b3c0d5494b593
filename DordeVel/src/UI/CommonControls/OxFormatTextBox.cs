/*
 * Text box bound through Value that shows the value formatted with FormatString. The Text setter
 * is overridden to ignore assignments, so the displayed text changes only through Value. Null and
 * DBNull both clear the text and store null.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Utils;
using DordeVel.UI.UIInterfaces;

#endregion Using Directives

namespace DordeVel.UI.CommonControls
{
    [OxBindingAttribute("Value")]
    public sealed class OxFormatTextBox : OxTextBox, ISupportInitialize
    {
        private object value;
        /// <summary>
        /// The default "{0:F}" gives fixed-point text with the culture's default decimals; for
        /// example, 12.3 shows as "12.30" under en-US.
        /// </summary>
        private string formatString = "{0:F}";

        #region Public properties

        [Category("OxFormat")]
        [Browsable(false)]
        [Bindable(true)]
        [Localizable(true)]
        public string FormatString
        {
            get { return formatString; }
            // The new format is applied only on the next Value assignment; the text already shown
            // is not reformatted.
            set
            {
                formatString = value;
            }
        }

        #endregion Public properties


        #region Constructor

        public OxFormatTextBox()
            : base()
        {

        }

        #endregion Constructor


        #region Object
        [Category("OxFormat")]
        [Browsable(false)]
        [Bindable(true)]
        [Localizable(false)]
        public object Value
        {
            get
            {
                return value;
            }
            set
            {
                // A null value clears the text and the stored value.
                if (value == null)
                {
                    this.value = null;
                    base.Text = String.Empty;
                    return;
                }
                if (!DBUtils.IsDBNull(value))
                {
                    object valRet;
                    if (ReflexionUtils.IsNullableType(value.GetType()))
                    {
                        valRet = value.GetType().GetProperty("Value").GetValue(value, null);
                    }
                    else
                    {
                        valRet = value;
                    }
                    // With the default format, a value of 12.3 gives "12.30". If string.Format
                    // throws, the stored value is not updated, because the assignment below has
                    // not run yet.
                    if (valRet != null)
                        base.Text = string.Format(formatString, valRet);
                    else
                        base.Text = String.Empty;

                    // The object as assigned is stored, not the unwrapped one, so Value returns
                    // exactly what was set.
                    this.value = value;
                    return;
                }
                // DBNull ends up here: the text is cleared and Value reads back as null, not as
                // DBNull.
                this.value = null;
                base.Text = String.Empty;


            }
        }


        /// <summary>
        /// The setter is empty, so assigning Text from code or a binding has no effect; the
        /// attributes also hide Text from binding and the property browser.
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public override string Text { get { return base.Text; } set { } }
        #endregion Object

        #region ISupportInitialize Membres

        /// <summary>
        /// Both ISupportInitialize members are empty, so initialization brackets change nothing for
        /// this control.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {

        }

        void ISupportInitialize.EndInit()
        {

        }

        #endregion
    }
}
