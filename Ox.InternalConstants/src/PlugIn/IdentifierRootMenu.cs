/*
 * Identifies root menu entries by fixed GUID strings held as constants in an internal class. The
 * reflection-permission Assert attribute belongs to code access security, and because the values
 * are const they are copied into calling code at compile time. Most entries are written in upper
 * case, but a few are lower case.
 */
using System.Security.Permissions;

namespace Ox.InternalConstants.PlugIn
{
    [ReflectionPermissionAttribute(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    static class IdentifierRootMenu
    {
        /// <summary>
        /// Guid.ToString() yields lower case, so matching the upper-case entries against such
        /// output needs a case-insensitive comparison or parsing both sides as Guid.
        /// </summary>
        public const string AccountingToolStripMenuItem = "4c23171d-6e60-459a-b91a-23fe5926f76f";
        public const string AppDomainToolStripMenuItem = "667503BB-C6BE-4B45-8967-116CDDAB101D";
        public const string Sage100GestionCommercialeToolStripMenuItem_9_0 = "D51BCBC8-EF31-47D1-B85B-A42E0858312A";
        public const string Sage100GestionCommercialeToolStripMenuItem_100_c_v3 = "7FAC8A5F-B722-43EA-8402-05E44D9C4F26";
        public const string Sage100GestionCommercialeToolStripMenuItem_100_c_v5 = "73BF2DE9-CD84-4A05-A4D9-62CF2C65587E";
        public const string Sage100GestionCommercialeToolStripMenuItem_100_c_v6 = "D08D3F07-04E3-4701-9951-5082AFA7C6B8";
        public const string Sage100GestionCommercialeToolStripMenuItem_100_c_v7 = "D899032C-D17E-470D-AFEE-6037D62FDEB6";
        public const string Sage100GestionCommercialeToolStripMenuItem_100_c_v8 = "2ED7C5C7-D9CC-4D8E-9E8F-C973763EA05C";
        public const string SageUK2017ToolStripMenuItem = "988F37D7-3A2D-4F02-8ED3-3D7E46E8038D";
        public const string SageUK2018ToolStripMenuItem = "7451dc6c-398d-4fac-831b-32b2d220b97f";
        public const string SageUK2019ToolStripMenuItem = "E327A976-C887-4841-916F-5D0488F84930";
        public const string SageUK2020ToolStripMenuItem = "474673DC-D8F6-4D68-B472-7116AF216353";
        public const string SageUK2021ToolStripMenuItem = "751FD42F-7A56-4E4E-B8C5-230351E4A22B";
        public const string SageUK2022ToolStripMenuItem = "3670C97F-AE17-4D23-9A72-E353300D2EEE";
        public const string SageUK200ToolStripMenuItem = "A6C3B9CB-9BCE-45A3-AFBB-041BDF2AFB35";
        public const string EBPToolStripMenuItem = "CE6EDCA5-4821-4205-A103-6C24A1338137";
        public const string TechnicalToolStripMenuItem = "250B8C33-08F2-4B38-8C94-23979119DA31";
        public const string CielGestionCommercialeToolStripMenuItem = "A2C5EE2A-066D-4988-B6F8-E1871D8EBC0A";
        public const string SageMurano = "9578285E-7C6B-4A5D-B46A-86180D90F10B";
        public const string OpenScriptToolStripMenuItem = "ec616490-5d0a-11e5-a837-0800200c9a66";
        public const string SageMuranoOnlineToolStripMenuItem = "01B49A53-1414-4614-A857-C113046AC1C7";
    }
}
