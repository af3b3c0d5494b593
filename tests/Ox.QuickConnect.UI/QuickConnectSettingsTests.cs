/*
 * Tests the quick-connect settings panels and settings classes against an in-memory plug-in that
 * keeps each saved setting by type. Each test registers that store under a connector key in
 * PluginServicesHost.Instance. It then either calls a settings class's Save and static getter
 * directly, or puts a panel on a shown form so the panel's Load reads the stored values. Edits
 * reach the bound settings only through Leave, which pushes each binding's value, and UserValidate
 * then saves through the registered store. A test can seed Stored before a panel loads, inspect it
 * afterwards, and set FailSave to make every save throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ox.QuickConnect.UI;
using Ox.QuickConnect.UI.EBP;
using Ox.QuickConnect.UI.Sage100cv5;
using Ox.QuickConnect.UI.Sage100cv6;
using Ox.QuickConnect.UI.Sage100cv7;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Xunit;

namespace Ox.Tests.QuickConnectUI
{
    /// <summary>
    /// Stands for a connector plug-in: keeps each saved setting by its type, as a copy, the way a
    /// plug-in keeps it in its own store.
    /// </summary>
    internal sealed class StoringPluginService : ISimplifiedPluginService
    {
        /// <summary>
        /// Keyed by the int value of SettingType, so a connector holds one entry per setting type
        /// and a later save of the same type replaces the earlier one.
        /// </summary>
        public readonly Dictionary<int, SharedSettings> Stored = new Dictionary<int, SharedSettings>();
        /// <summary>
        /// When true, SaveSimpleSettings throws instead of storing, so a test can make a save fail
        /// after values were already loaded.
        /// </summary>
        public bool FailSave;

        /// <summary>
        /// Builds a new SharedSettings and a new SharedOperationsSettings, so the caller and the
        /// store never hold the same objects and a panel changing its loaded settings leaves Stored
        /// unchanged until it saves again; GenericSettings is an immutable string and is taken as
        /// is.
        /// </summary>
        private static SharedSettings Copy(SharedSettings s)
        {
            SharedOperationsSettings op = s.SharedOperationsSettings;
            return new SharedSettings
            {
                AccountID = s.AccountID,
                Type = s.Type,
                GenericSettings = s.GenericSettings,
                SharedOperationsSettings = op == null ? null : new SharedOperationsSettings
                {
                    OperationToExecute = op.OperationToExecute,
                    AllOperations = op.AllOperations,
                    NumberToExecute = op.NumberToExecute,
                    NumberMaxToExecute = op.NumberMaxToExecute,
                    OperationAllowed = op.OperationAllowed
                }
            };
        }

        public IResult SaveSimpleSettings(SharedSettings settings)
        {
            if (FailSave) throw new InvalidOperationException("store is read-only");
            // Stores a copy rather than the argument, so Stored holds what was saved and not what
            // the caller changed afterwards.
            Stored[(int)settings.Type] = Copy(settings);
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Returns a fresh copy on each call, or null when nothing of that type was saved;
        /// loadGenericSettings is not consulted, so generic settings always come back.
        /// </summary>
        public SharedSettings LoadSimpleSettings(int type, bool loadGenericSettings = true)
        {
            SharedSettings s;
            return Stored.TryGetValue(type, out s) ? Copy(s) : null;
        }

        /// <summary>
        /// The remaining members keep no state and return fixed success, empty or null values; only
        /// saving and loading touch Stored.
        /// </summary>
        public IResult TestConnection(SharedSettings settings) { return ResultServiceHelper.NewResultOK(); }
        public bool TestValidationConfigurationConnecteur() { return true; }
        public IList<IResult> ExecuteProductOperations(IOxBackgroundWorker worker) { return new List<IResult>(); }
        public IList<IResult> ExecuteUserOperations(IOxBackgroundWorker worker) { return new List<IResult>(); }
        public IList<IResult> ExecuteOrderOperations(IOxBackgroundWorker worker) { return new List<IResult>(); }
        public void StartImmediateScheduler(SharedConnectorState schedulerSettings, IOxBackgroundWorker worker) { }
        public SharedConnectorState LoadConnectorState() { return null; }
        public void DeleteExportSettings(IWSIdentity identity) { }
        public int GetTasksCount() { return 0; }
        public bool WaitAndStopScheduler() { return true; }
        public bool StopImmediateScheduler(bool activeScheduler, bool disposing) { return true; }
        public bool EnableScheduler() { return true; }
        public bool StopImmediateTaskScheduler(string taskName) { return true; }
        public void ClearInstalledScriptsList() { }
        public void StopImmediateAllTasksScheduler() { }
        public void Dispose() { }
    }

    public class QuickConnectSettingsTests
    {
        /// <summary>
        /// Connector keys passed unchanged to Register and to
        /// QuickConnectUCManager.GetSettingsControl.
        /// </summary>
        private const string EBP = "112afa085eaa418eba431a789ac3262c";
        private const string Sage100cv5 = "73bf2de9cd844a05a4d962cf2c65587e";
        private const string Sage100cv6 = "172a5cfffc7c4e60a3609020a52fba44";
        private const string Sage100cv7 = "8205df41defc4c4f8c8bfec3b610eaa6";

        /// <summary>
        /// Adds an empty store under the connector key, so that connector's settings classes and
        /// panels save into it and load from it; the returned store lets the test seed and inspect
        /// values.
        /// </summary>
        private static StoringPluginService Register(string connector)
        {
            StoringPluginService plugin = new StoringPluginService();
            PluginServicesHost.Instance.Add(connector, plugin);
            return plugin;
        }

        /// <summary>
        /// Searches the whole control tree because searchAllChildren is true, and takes the first
        /// match; a name with no match throws IndexOutOfRangeException, and a match of another type
        /// throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true)[0];
        }

        /// <summary>Shows the panel on a form, which runs its Load, as the wizard's panels do.</summary>
        private static Form Show(Control panel)
        {
            Form form = new Form();
            form.Controls.Add(panel);
            form.Show();
            // Processes pending window messages so the panel's Load has run before the test reads
            // its controls.
            Application.DoEvents();
            // The caller disposes the form, which also disposes the panel it contains, so each
            // panel is used only inside its using block.
            return form;
        }

        /// <summary>What leaving an edited field does: the bound value goes to the settings.</summary>
        private static void Leave(Control control)
        {
            // WriteValue pushes the control's current value to its bound property; without it,
            // setting Checked or Value in code would leave the settings object unchanged when
            // UserValidate saves.
            foreach (Binding b in control.DataBindings) b.WriteValue();
        }

        [Fact]
        public void Manager_GivesEachConnectorItsPanelForTheWizardKeys()
        {
            // The keys the welcome wizard asks with, for each of its panels.
            Assert.IsType<EBP_QuickConnectSettings>(QuickConnectUCManager.GetSettingsControl(EBP, SettingType.Configuration));
            Assert.IsType<Sage100cv5_QuickConnectSettings>(QuickConnectUCManager.GetSettingsControl(Sage100cv5, SettingType.Configuration));
            Assert.IsType<Sage100cv6_QuickConnectSettings>(QuickConnectUCManager.GetSettingsControl(Sage100cv6, SettingType.Configuration));
            Assert.IsType<Sage100cv7_QuickConnectSettings>(QuickConnectUCManager.GetSettingsControl(Sage100cv7, SettingType.Configuration));
            Assert.IsType<EBP_ProductOperationSettings>(QuickConnectUCManager.GetSettingsControl(EBP, SettingType.Product));
            Assert.IsType<Sage100cv6_UserOperationSettings>(QuickConnectUCManager.GetSettingsControl(Sage100cv6, SettingType.User));
            Assert.IsType<Sage100cv7_OrderOperationSettings>(QuickConnectUCManager.GetSettingsControl(Sage100cv7, SettingType.Order));
            // Without a SettingType, the manager returns the same panel as for
            // SettingType.Configuration.
            Assert.IsType<Sage100cv5_QuickConnectSettings>(QuickConnectUCManager.GetSettingsControl(Sage100cv5));

            // Unknown connectors get the plain panels; a key with no panel gets none.
            Assert.IsType<OxSharedUserControl>(QuickConnectUCManager.GetSettingsControl("other", SettingType.Configuration));
            // A null key with an operation type gives the generic QuickConnectOperations panel
            // rather than null.
            Assert.IsType<QuickConnectOperations>(QuickConnectUCManager.GetSettingsControl(null, SettingType.User));
            // SettingType.Image has no panel even for a known connector, so the result is null
            // rather than a fallback.
            Assert.Null(QuickConnectUCManager.GetSettingsControl(EBP, SettingType.Image));
        }

        [Fact]
        public void ConnectionSettings_AreSavedAndReadBack()
        {
            StoringPluginService plugin = Register(Sage100cv7);
            Sage100cv7QuickConnectSettings settings = new Sage100cv7QuickConnectSettings { DataPath = @"C:\Sage\SHOP.gcm", UserName = "admin", Password = "pw" };

            // Save takes the account ID and stores the settings under SettingType.Connexion, the
            // key the next assert reads.
            Assert.False(settings.Save(12).IsError);
            Assert.Equal(12, plugin.Stored[(int)SettingType.Connexion].AccountID);
            // The static getter loads from the same connector's store and rebuilds all three
            // fields.
            Sage100cv7QuickConnectSettings read = Sage100cv7QuickConnectSettings.GetSage100cv7SimpleSettings(12);
            Assert.Equal(@"C:\Sage\SHOP.gcm", read.DataPath);
            Assert.Equal("admin", read.UserName);
            Assert.Equal("pw", read.Password);
        }

        /// <summary>
        /// Save reports an error result rather than throwing, and the getter returns null.
        /// </summary>
        [Fact]
        public void ConnectionSettings_OfAConnectorNotInstalled_AreNeitherSavedNorRead()
        {
            // No plug-in is registered for this connector.
            IResult result = new Sage100cv5QuickConnectSettings { DataPath = "x" }.Save(1);

            Assert.True(result.IsError);
            Assert.Null(Sage100cv5QuickConnectSettings.GetSage100cv5SimpleSettings(1));
        }

        [Fact]
        public void UserOperationPanel_ShowsSavesAndReloadsItsSettings()
        {
            StoringPluginService plugin = Register(EBP);
            // Seeded before the panel exists so that its Load reads these values; the JSON sets
            // ImportProspect to false, and AllOperations keeps its default of false.
            plugin.Stored[(int)SettingType.Customer] = new SharedSettings
            {
                Type = SettingType.Customer,
                GenericSettings = "{\"ImportProspect\":false}",
                SharedOperationsSettings = new SharedOperationsSettings { OperationAllowed = true, OperationToExecute = true, NumberToExecute = 250 }
            };

            EBP_UserOperationSettings panel = new EBP_UserOperationSettings();
            using (Show(panel))
            {
                Assert.True(panel.Enabled);
                // The seeded OperationToExecute checks the import box, and NumberToExecute 250
                // fills the counter.
                Assert.True(Find<CheckBox>(panel, "ckbImportCostumerActive").Checked);
                Assert.False(Find<CheckBox>(panel, "allUserCheckBox").Checked);
                Assert.Equal(250m, Find<NumericUpDown>(panel, "userNumericUpDown").Value);
                Assert.False(Find<CheckBox>(panel, "ckbImportProspect").Checked);

                CheckBox prospect = Find<CheckBox>(panel, "ckbImportProspect");
                prospect.Checked = true;
                Leave(prospect);
                NumericUpDown count = Find<NumericUpDown>(panel, "userNumericUpDown");
                count.Value = 40;
                Leave(count);
                // UserValidate saves the edited settings through the store and returns true, so
                // the store then holds a copy with 40.
                Assert.True(panel.UserValidate());
            }

            // Checked after the form is disposed, which shows the saved value does not depend on
            // the panel still existing.
            Assert.Equal(40, plugin.Stored[(int)SettingType.Customer].SharedOperationsSettings.NumberToExecute);
            // A second panel loads from the store and shows both the generic flag and the
            // operation count kept by the save.
            EBP_UserOperationSettings again = new EBP_UserOperationSettings();
            using (Show(again))
            {
                Assert.Equal(40m, Find<NumericUpDown>(again, "userNumericUpDown").Value);
                Assert.True(Find<CheckBox>(again, "ckbImportProspect").Checked);
                Assert.Equal(40, again.OperationsSettings.NumberToExecute);
            }
        }

        [Fact]
        public void UserOperationPanel_ReportsAFailedSave()
        {
            StoringPluginService plugin = Register(EBP);
            plugin.Stored[(int)SettingType.Customer] = new SharedSettings
            {
                Type = SettingType.Customer,
                GenericSettings = "{\"ImportProspect\":true}",
                SharedOperationsSettings = new SharedOperationsSettings { OperationAllowed = true, OperationToExecute = true, AllOperations = true }
            };
            EBP_UserOperationSettings panel = new EBP_UserOperationSettings();

            // Not shown: nothing was loaded, so there is nothing to save.
            Assert.False(panel.UserValidate());
            using (Show(panel))
            {
                // FailSave is set only after Show, so the load succeeds and only the save throws;
                // the assert needs UserValidate to turn that throw into false rather than let it
                // escape.
                plugin.FailSave = true;
                Assert.False(panel.UserValidate());
            }
        }
    }
}
