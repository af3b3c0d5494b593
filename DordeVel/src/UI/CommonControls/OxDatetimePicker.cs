/*
 * A DevExpress DateEdit with shorter property names that pass straight to the editor, and with
 * null and DBNull both stored as a null EditValue so a database null leaves the editor empty.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DbNull = System.DBNull;

namespace DordeVel.UI.CommonControls {
    [DordeVel.OxBindingAttribute("EditValue")]
    public class OxDateTimePicker : DateEdit {

        #region Property

        [Description("Wrap this.DateTime"), Category("MiroVan")]
        public DateTime Value {
            get { return DateTime; }
            set { DateTime = value; }
        }
        
        [Description("Wrap this.MaxValue"), Category("MiroVan")]
        public override object EditValue {
            get {
                return base.EditValue;
            }
            set {
                // DBNull.Value from a data row becomes null, so the editor treats it the same as
                // no date.
                if (value == null || value == DbNull.Value) {
                    base.EditValue = null;
                } else {
                    base.EditValue = value; 
                }
            }
        }

        [Description("Wrap Properties.MaxValue"), Category("MiroVan")]
        public DateTime MaxValue {
            get { return Properties.MaxValue; }
            set { Properties.MaxValue = value; }
        }

        [Description("Wrap Properties.MinValue"), Category("MiroVan")]
        public DateTime MinDate {
            get { return Properties.MinValue; }
            set { Properties.MinValue = value; }
        }

        #endregion  


        /// <summary>
        /// An empty NullValuePrompt leaves an empty editor blank.
        /// </summary>
        public OxDateTimePicker():base () {
            Properties.NullValuePrompt = String.Empty;
        } 
    }

}
