/*
 * Lets the user pick a scheduler interval as a whole number of units and writes it, in seconds, to
 * the shared connector state. On load, the stored seconds are divided into minutes in tech mode or
 * hours otherwise, and the unit label switches between singular and plural text as the value
 * changes. OK multiplies the chosen value back into seconds and ends with OK only when the result
 * differs from the interval captured in the constructor, otherwise with Abort. Cancel ends with
 * Cancel.
 */
using DordeVel.UI;
using System;
using System.Windows.Forms;
using DordeVel.UI.CommonControls;
using Ox.DataPlug.Application.Resources;
using Ox.CommonApplicationServices.Helper;
using Ox.WinApplicationServices;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.DataPlug.Application.Forms
{
    public partial class SelectionSchedulerIntervalQuickConnectForm : OxForm 
    {
        private AllSchedulersDemoSync allSchedulersSync = null;
        private SharedConnectorState _sharedConnectorState = null;
        /// <summary>
        /// Seconds held by the state at construction; OK compares the new seconds against it.
        /// </summary>
        private int _initialIntervalValue = 0;


        public SelectionSchedulerIntervalQuickConnectForm(SharedConnectorState sharedConnectorState, AllSchedulersDemoSync.ControlVisiblehandler handler)
        {
            InitializeComponent();

           allSchedulersSync = new AllSchedulersDemoSync(this, true, handler);

            this.Tag = SR.DemoForceStopScheduler;
            this.Text = SR.ValnetiaDataPlug;

            this.intervalValueNumericUpDown.Minimum = 1;

            this._sharedConnectorState = sharedConnectorState;
            this._initialIntervalValue = sharedConnectorState.SchedulerInterval;
        }

        #region Methodes


        private void okIntervalButton_Click(object sender, EventArgs e)
        {
            // The control allows 1 to 1000, so even 1000 hours, 3,600,000 seconds, fits in an
            // Int32. Example: 3 becomes 180 seconds in tech mode, 10800 otherwise.
            Int32 value = Convert.ToInt32(this.intervalValueNumericUpDown.Value);
            #region defines the secondssent to the scheduler
            if (Ox.CommonApplicationServices.Helper.DataApplicationHelper.IsTechMode())
            {
                this._sharedConnectorState.SchedulerInterval = value * 60;
            }
            else
            {
                this._sharedConnectorState.SchedulerInterval = value * 3600;
            }
            // Example: an initial 7200 and a chosen 2 outside tech mode gives 7200 again, so the
            // dialog ends with Abort.
            if (_initialIntervalValue != _sharedConnectorState.SchedulerInterval)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Abort;
            #endregion
            this.Close();
        }

        private void cancelIntervallButton_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }


        #endregion

        private void SelectionSchedulerIntervalDemoForm_Load(object sender, EventArgs e)
        {
            // Retrieve the value to display in the time interval numeric up down control
            if (Ox.CommonApplicationServices.Helper.DataApplicationHelper.IsTechMode())
            {
                if (_sharedConnectorState != null)
                {
                    // Integer division drops the remainder: 150 seconds shows as 2.
                    this.intervalValueNumericUpDown.Value = _sharedConnectorState.SchedulerInterval / 60;
                }
                else
                {
                    this.intervalValueNumericUpDown.Value = 15;
                }
            }
            else if (_sharedConnectorState != null)
            {
                // Below 3600 seconds the result is raised to the control's minimum of 1.
                this.intervalValueNumericUpDown.Value = Math.Max(1, _sharedConnectorState.SchedulerInterval / 3600);
            }
            else
            {
                this.intervalValueNumericUpDown.Value = 2;
            }

            // A value of 1 takes the singular unit text, larger values the plural.
            this.labelHours.Text = this.intervalValueNumericUpDown.Value <= 1 ? SR.DemoIntervalUnit : SR.DemoIntervalUnits;

            this.intervalValueNumericUpDown.ValueChanged += (s, o) =>
                {
                    this.labelHours.Text = this.intervalValueNumericUpDown.Value <= 1 ? SR.DemoIntervalUnit : SR.DemoIntervalUnits;
                };
        }

    }
}
