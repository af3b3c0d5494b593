/*
 * TimeEdit subclass that adds Value as another name for Time, plus read-only MaxValue and MinDate
 * returning the DateTime extremes.
 */
#region Using Directives
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System;

#endregion Using Directives

namespace DordeVel.UI.CommonControls
{

    public class OxTimePicker : DevExpress.XtraEditors.TimeEdit
    {
        #region Constructors

        public OxTimePicker()
        {
        }

        #endregion Constructors

        
        #region Properties

        [Description("Wrap this.Time"), Category("MiroVan")]        
        public new DateTime Value { get { return this.Time; } set { this.Time = value; } }


        /// <summary>
        /// Both limits are fixed DateTime constants and are not linked to any range configured on
        /// the editor.
        /// </summary>
        [Description("Wrap DateTime.MaxValue"), Category("MiroVan")]
        public DateTime MaxValue { get { return DateTime.MaxValue; } }

        [Description("Wrap Properties.MinValue"), Category("MiroVan")]
        public DateTime MinDate { get { return DateTime.MinValue; } }
        #endregion Properties

        
    }
}
