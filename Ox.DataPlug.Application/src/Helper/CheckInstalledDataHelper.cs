/*
 * Keeps two static descriptions of this installation: the one last fetched from the server and the
 * current one built on this machine. The current one covers the board serial number, data folder,
 * version, mode, last use and a list of connectors. GetDataPlugInfos fills the server copy and
 * merges its connectors into the current list. IsDataPlugInfosDifferent then fills the current
 * copy and compares machine and folder. UpdateDataPlugInfos sends the current copy back when any
 * tracked field differs. Network and WMI errors are swallowed throughout, and a failure reads as
 * "no difference" or "no update".
 */
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using DordeVel;
using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace Ox.DataPlug.Application.Helper
{
    public static class CheckInstalledDataHelper
    {
        #region properties
        /// <summary>
        /// Stays null until a fetch succeeds. It is also null after a successful fetch that
        /// returned no data.
        /// </summary>
        static IDataPlugInfosEntity _DataPlugInfosOnServer = null;
        public static IDataPlugInfosEntity DataPlugInfosOnServer { get { return _DataPlugInfosOnServer; } set { _DataPlugInfosOnServer = value; } }

        static IDataPlugInfosEntity _DataPlugCurrentInfos = new DataPlugInfosEntity();
        public static IDataPlugInfosEntity DataPlugCurrentInfos { get { return _DataPlugCurrentInfos; } set { _DataPlugCurrentInfos = value; } }

        #endregion properties

        #region Methods
        /// <summary>
        /// Reads the SerialNumber of the first Win32_BaseBoard object from WMI. It returns null
        /// when there are no rows, when the query fails, or when the property is null and ToString
        /// throws.
        /// </summary>
        public static string GetMachineSerialNumber()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                foreach (ManagementObject share in searcher.Get())
                {
                    return share.GetPropertyValue("SerialNumber").ToString();
                }
            }
            catch { }
            return null;
        }

        public static void GetDataPlugInfos(IWSIdentity identity)
        {
            // When a tech key exists, no server call is made and the server copy keeps its earlier
            // value, null if it was never fetched.
            if (DataApplicationHelper.TechKeyExist()) return;
            using (ProxyAdminServices adminServices = new ProxyAdminServices())
            {
                IDataResult<IDataPlugInfosEntity> results = adminServices.GetDataPlugInfos(identity);
                if (!results.IsError)
                {
                    DataPlugInfosOnServer = results.Data;
                    if (DataPlugInfosOnServer != null)
                    {
                        // Connectors are merged through AddConnector, which skips names already
                        // present. A server date is therefore only taken for connectors not yet
                        // known locally.
                        for (int i = 0; i < DataPlugInfosOnServer.ConnectorList.Length; i++)
                        {
                            AddConnector(DataPlugInfosOnServer.ConnectorList[i].Name, DataPlugInfosOnServer.ConnectorList[i].LastDateOfUse);
                        }
                    }
                }
            }
        }

        public static bool IsDataPlugInfosDifferent(IWSIdentity identity)
        {
            try
            {
                GetDataPlugInfos(identity);

                //Get Current infos from machine.
                DataPlugCurrentInfos.MachineSerialNumber = GetMachineSerialNumber();
                DataPlugCurrentInfos.DataBaseFolder = DataHelper.GetDataBasePathFile();
                DataPlugCurrentInfos.Version = System.Windows.Forms.Application.ProductVersion.ToString();
                DataPlugCurrentInfos.QuickConnectMode = (int)DordeVel.OxApplication.CurrentApplication.ContextApplication.DataPlugMode;
                DataPlugCurrentInfos.LastDateOfUse = DateTime.Now;

                if (DataPlugInfosOnServer != null)
                {
                    // Returns true if the serial numbers differ, or if both folders are non-blank
                    // and their ExtractDirFileName values differ. A blank folder on either side is
                    // not counted as a change.
                    if (DataPlugCurrentInfos.MachineSerialNumber != DataPlugInfosOnServer.MachineSerialNumber ||
                        (!DataPlugCurrentInfos.DataBaseFolder.IsNullOrEmptyOrWhiteSpace() && !DataPlugInfosOnServer.DataBaseFolder.IsNullOrEmptyOrWhiteSpace()
                        && DataPlugCurrentInfos.DataBaseFolder.ExtractDirFileName() != DataPlugInfosOnServer.DataBaseFolder.ExtractDirFileName()))
                    {
                        // Marks the current copy, and this flag is one of the fields
                        // UpdateDataPlugInfos compares.
                        DataPlugCurrentInfos.CopyCurrentInfosToOld = true;
                        return true;
                    }
                }

            }
            catch { }
            // Returned also when no server copy exists or any step throws.
            return false;
        }

        public static void AddConnector(string plugInName, DateTime? lastDateOfUse = null)
        {
            bool exist = false;
            if (!plugInName.IsNullOrEmptyOrWhiteSpace())
            {
                //search if already stored
                for (int i = 0; i < DataPlugCurrentInfos.ConnectorList.Length; i++)
                {
                    // Names must match exactly. The loop keeps going after a match, but the result
                    // is the same.
                    if (DataPlugCurrentInfos.ConnectorList[i].Name == plugInName) exist = true;
                }
                if (!exist)
                {
                    var connectorInfosEnt = new ConnectorInfosEntity();
                    connectorInfosEnt.Name = plugInName;
                    connectorInfosEnt.LastDateOfUse = lastDateOfUse;
                    (DataPlugCurrentInfos as DataPlugInfosEntity).AddConnectorInfos(connectorInfosEnt);
                }
            }
        }

        /// <summary>
        /// Returns true only if a connector with this name exists on both sides and their
        /// LastDateOfUse values differ, where a null date differs from any set date. A name missing
        /// on either side gives false.
        /// </summary>
        public static bool ConnectorDateOfUseIsDifferent(IDataPlugInfosEntity dataPlugCurrentInfos, IDataPlugInfosEntity dataPlugServerInfos, string connectorName)
        {
            if (!connectorName.IsNullOrEmptyOrWhiteSpace() && dataPlugServerInfos.ConnectorList.Length == dataPlugServerInfos.ConnectorList.Length)
            {
                for (int i = 0; i < dataPlugCurrentInfos.ConnectorList.Length; i++)
                {
                    if (dataPlugCurrentInfos.ConnectorList[i].Name == connectorName)
                    {
                        for (int j = 0; j < dataPlugServerInfos.ConnectorList.Length; j++)
                        {
                            if (dataPlugServerInfos.ConnectorList[j].Name == connectorName)
                            {
                                if (dataPlugCurrentInfos.ConnectorList[i].LastDateOfUse != dataPlugServerInfos.ConnectorList[j].LastDateOfUse)
                                {
                                    return true;
                                }
                            }

                        }
                    }
                }
            }
            return false;
        }

        public static void UpdateConnectorDateOfUse(string plugInName)
        {
            if (!plugInName.IsNullOrEmptyOrWhiteSpace())
            {
                //search if already stored
                for (int i = 0; i < DataPlugCurrentInfos.ConnectorList.Length; i++)
                {
                    // Uses a substring match, so every listed name that contains the argument is
                    // updated. For example, "Shop" updates both "Shop" and "ShopX".
                    if (DataPlugCurrentInfos.ConnectorList[i].Name.Contains(plugInName))
                    {
                        DataPlugCurrentInfos.ConnectorList[i].LastDateOfUse = DateTime.Now;
                    }
                }
            }
        }

        public static void UpdateDataPlugInfos(Sys.OxSecurity.IWSIdentity identity, string connectorName, DataPlugModeEnum dataPlugMode = DataPlugModeEnum.Normal)
        {
            if (DataApplicationHelper.TechKeyExist()) return;
                // Test mode is stored as 1 and every other mode as 0.
                DataPlugCurrentInfos.QuickConnectMode = (dataPlugMode == DataPlugModeEnum.Test ? 1 : 0);
            DataPlugCurrentInfos.LastDateOfUse = DateTime.Now;
            try
            {
                // A send happens if the server copy is missing or any listed field, the named
                // connector's date, or the connector count differs. LastDateOfUse was just set to
                // the current time, so that field differs unless the server holds exactly that
                // value.
                if ((DataPlugInfosOnServer == null)
                    || (DataPlugInfosOnServer.MachineSerialNumber != DataPlugCurrentInfos.MachineSerialNumber)
                    || (DataPlugInfosOnServer.DataBaseFolder != DataPlugCurrentInfos.DataBaseFolder)
                    || (DataPlugInfosOnServer.Version != DataPlugCurrentInfos.Version)
                    || (DataPlugInfosOnServer.LastDateOfUse != DataPlugCurrentInfos.LastDateOfUse)
                    || (DataPlugInfosOnServer.QuickConnectMode != DataPlugCurrentInfos.QuickConnectMode)
                    || (DataPlugInfosOnServer.Users != DataPlugCurrentInfos.Users)
                    || (DataPlugInfosOnServer.Products != DataPlugCurrentInfos.Products)
                    || (DataPlugInfosOnServer.Images != DataPlugCurrentInfos.Images)
                    || (DataPlugInfosOnServer.DiscountRules != DataPlugCurrentInfos.DiscountRules)
                    || (DataPlugInfosOnServer.ProductPackaging != DataPlugCurrentInfos.ProductPackaging)
                    || (DataPlugInfosOnServer.OrderProressStates != DataPlugCurrentInfos.OrderProressStates)
                    || (DataPlugInfosOnServer.ShippingAddresses != DataPlugCurrentInfos.ShippingAddresses)
                    || (DataPlugInfosOnServer.CopyCurrentInfosToOld != DataPlugCurrentInfos.CopyCurrentInfosToOld)
                    || (ConnectorDateOfUseIsDifferent(DataPlugCurrentInfos, DataPlugInfosOnServer, connectorName))
                    || (DataPlugInfosOnServer.ConnectorList.Length != DataPlugCurrentInfos.ConnectorList.Length)
                    )
                {
                    // The current copy is only sent when a serial number was read. Without one,
                    // nothing is sent even if fields differ.
                    if (!DataPlugCurrentInfos.MachineSerialNumber.IsNullOrEmptyOrWhiteSpace())
                    {
                        using (ProxyAdminServices adminServices = new ProxyAdminServices())
                        {
                            adminServices.SetDataPlugInfos(identity, DataPlugCurrentInfos);
                        }

                    }
                }
            }
            catch { }
        }
        #endregion Methods
    }
}
