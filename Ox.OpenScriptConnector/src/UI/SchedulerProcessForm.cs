/*
 * Scheduler process window whose title is formatted on load with the connectors menu
 * configuration, then suffixed with the data account name in angle brackets.
 */
using System;
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using Ox.OpenScript.Helper;

namespace Ox.OpenScript.UI
{
	public partial class SchedulerProcessForm : DordeVel.UI.OxForm
	{
		#region Construct

		public SchedulerProcessForm()
		{
			InitializeComponent();
		}

		private void SchedulerProcessForm_Load(object sender, EventArgs e)
		{
			Text = STRUtils.Format(Text, InnerServicesHelper.ConnectorsByOpenScriptMenuConfiguration) + " <"+InnerServicesHelper.DataAccount.Name+">";
		}

		#endregion
	}
}
