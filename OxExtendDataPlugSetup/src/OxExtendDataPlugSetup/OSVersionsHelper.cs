/*
 * Turns an OperatingSystem value into a WindowsVersion and then a WindowsEdition.
 * getWindowsVersion reads only the platform and major.minor of OSVersion, which is the running
 * system unless a caller has set it. getWindowsEdition takes that version and splits it into
 * workstation or server editions, using the product type and suite mask from GetVersionEx plus the
 * media-center metric for Xp. The two native calls always query the machine running the code, not
 * the OSVersion override. A set OSVersion therefore picks the version while the real machine still
 * decides workstation versus server. Off Win32NT the native calls are skipped and fixed defaults
 * are used.
 */
using System;
using System.Runtime.InteropServices;

namespace OxExtendDataPlugSetup
{
    /// <summary>
    /// Names the Windows version and edition that the setup runs on, from the system's version
    /// number and, on Windows, its product type (workstation or server), suite and metrics.
    /// </summary>
    public static class OSVersionsHelper
    {
        #region " Enums "

        /// <summary>
        /// Each member except Unknown corresponds to one major*10+minor code in getWindowsVersion.
        /// </summary>
        public enum WindowsVersion
        {
            Unknown,
            Win2000,
            Xp,
            Server2003,
            Vista,
            Seven,
            Eight,
            EightOne,
            Ten
        }

        /// <summary>
        /// Each known version maps to a pair here, its workstation and its server edition, with
        /// extra members for Xp Media Center and Home Server.
        /// </summary>
        public enum WindowsEdition
        {
            Unknown,
            Win2000,
            Xp,
            WinXpMediaCenter,
            WinServer2003,
            WinHomServer,
            Vista,
            WinServer2008,
            Seven,
            WinServer2008r2,
            Eight,
            WinServer2012,
            EightOne,
            WinServer2012r2,
            Ten,
            WinServer2016
        }

        #endregion

        #region " Input "

        /// <summary>
        /// Null until assigned; assigning null again falls back to Environment.OSVersion.
        /// </summary>
        private static OperatingSystem osVersion;

        /// <summary>
        /// The system the checks read: the running one (Environment.OSVersion) unless set.
        /// </summary>
        public static OperatingSystem OSVersion
        {
            get { return osVersion ?? Environment.OSVersion; }
            set { osVersion = value; }
        }

        /// <summary>
        /// A wProductType equal to this means workstation; every other product type, such as server
        /// or domain controller, is treated as a server edition.
        /// </summary>
        private const byte VER_NT_WORKSTATION = 1;
        /// <summary>
        /// Bit in wSuiteMask that marks Windows Home Server, checked only for version 5.2.
        /// </summary>
        private const ushort VER_SUITE_WH_SERVER = 0x8000;
        /// <summary>
        /// GetSystemMetrics index whose non-zero result marks Xp Media Center Edition.
        /// </summary>
        private const int SM_MEDIACENTER = 87;

        /// <summary>
        /// Field order, sizes and the Unicode string must match the native OSVERSIONINFOEXW layout;
        /// reordering or resizing a field shifts where wSuiteMask and wProductType are read from.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            /// <summary>
            /// Holds 128 UTF-16 characters inline, as in the native struct, so the fields after it
            /// land at the right offsets.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public ushort wServicePackMajor;
            public ushort wServicePackMinor;
            public ushort wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        /// <summary>
        /// CharSet.Unicode selects GetVersionExW, matching the struct's UTF-16 szCSDVersion.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);

        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int index);

        /// <summary>
        /// Product type and suite of the running Windows; a workstation with no suite elsewhere.
        /// </summary>
        private static OSVERSIONINFOEX GetVersionInfo()
        {
            OSVERSIONINFOEX info = new OSVERSIONINFOEX();
            // GetVersionEx uses this size to tell which structure it was given; left at zero the
            // call fails and the workstation default below applies.
            info.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
            // The || short-circuits, so GetVersionEx is called only on Win32NT. When it is skipped
            // or fails, wSuiteMask stays 0 and wProductType is forced to workstation, so
            // getWindowsEdition reports the workstation edition.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || !GetVersionEx(ref info))
                info.wProductType = VER_NT_WORKSTATION;
            return info;
        }

        private static bool GetSystemMetric(int index)
        {
            // Off Win32NT the && skips the native call, so user32 is never called there and the
            // metric reads as false.
            return Environment.OSVersion.Platform == PlatformID.Win32NT && GetSystemMetrics(index) != 0;
        }

        #endregion

        #region " Version / Edition "

        /// <summary>
        /// The Windows version by its number; Unknown for any other system or number.
        /// </summary>
        public static WindowsVersion getWindowsVersion
        {
            get
            {
                OperatingSystem os = OSVersion;
                if (os.Platform != PlatformID.Win32NT)
                    return WindowsVersion.Unknown;

                // Folds the version into one number: 6.1 gives 61 (Seven), 6.3 gives 63 (EightOne)
                // and 10.0 gives 100 (Ten). Any pair not listed, such as 6.4 or 11.0, falls to
                // Unknown.
                switch (os.Version.Major * 10 + os.Version.Minor)
                {
                    case 50: return WindowsVersion.Win2000;
                    case 51: return WindowsVersion.Xp;
                    case 52: return WindowsVersion.Server2003;
                    case 60: return WindowsVersion.Vista;
                    case 61: return WindowsVersion.Seven;
                    case 62: return WindowsVersion.Eight;
                    case 63: return WindowsVersion.EightOne;
                    case 100: return WindowsVersion.Ten;
                    default: return WindowsVersion.Unknown;
                }
            }
        }

        /// <summary>
        /// The Windows edition: the version, told apart as workstation or server, media center
        /// or home server.
        /// </summary>
        public static WindowsEdition getWindowsEdition
        {
            get
            {
                OSVERSIONINFOEX info = GetVersionInfo();
                bool workstation = info.wProductType == VER_NT_WORKSTATION;

                // Goes through the property, so the version comes from OSVersion, possibly set by
                // a caller, while info comes from the running machine.
                switch (getWindowsVersion)
                {
                    case WindowsVersion.Win2000:
                        return WindowsEdition.Win2000;
                    case WindowsVersion.Xp:
                        // The media-center metric is consulted only for 5.1; a non-zero
                        // GetSystemMetrics result gives WinXpMediaCenter.
                        return GetSystemMetric(SM_MEDIACENTER) ? WindowsEdition.WinXpMediaCenter : WindowsEdition.Xp;
                    case WindowsVersion.Server2003:
                        // 5.2 is also the 64-bit Xp; Home Server is built on Server 2003
                        if (workstation)
                            return WindowsEdition.Xp;
                        // Example: a server 5.2 whose wSuiteMask has 0x8000 set gives
                        // WinHomServer; without that bit it is WinServer2003.
                        return (info.wSuiteMask & VER_SUITE_WH_SERVER) != 0 ? WindowsEdition.WinHomServer : WindowsEdition.WinServer2003;
                    case WindowsVersion.Vista:
                        // From here each version resolves by product type alone; for example, a
                        // 6.0 server gives WinServer2008 and a 6.2 workstation gives Eight.
                        return workstation ? WindowsEdition.Vista : WindowsEdition.WinServer2008;
                    case WindowsVersion.Seven:
                        return workstation ? WindowsEdition.Seven : WindowsEdition.WinServer2008r2;
                    case WindowsVersion.Eight:
                        return workstation ? WindowsEdition.Eight : WindowsEdition.WinServer2012;
                    case WindowsVersion.EightOne:
                        return workstation ? WindowsEdition.EightOne : WindowsEdition.WinServer2012r2;
                    case WindowsVersion.Ten:
                        // Every 10.0 server build reports WinServer2016; no build number is
                        // checked.
                        return workstation ? WindowsEdition.Ten : WindowsEdition.WinServer2016;
                    default:
                        return WindowsEdition.Unknown;
                }
            }
        }

        #endregion
    }
}
