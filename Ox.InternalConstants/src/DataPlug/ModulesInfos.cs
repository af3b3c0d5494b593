/*
 * Holds fixed identifiers for connector modules: string application IDs, plugin GUIDs kept both as
 * Guid values and as matching const strings, and short version strings. Nothing is computed here.
 * Each Guid property returns a static readonly field parsed from the same text as its Cst_ twin,
 * so both forms name the same GUID and callers can compare in either form. The cst_AppID set and
 * the GUID set are independent, and no code here links an application ID to a plugin GUID.
 */
using System;

namespace Ox.InternalConstants.DataPlug
{
    internal static class ModulesInfos
    {
        /// <summary>
        /// Comparing these IDs with == is ordinal and case-sensitive, so callers must pass the text
        /// exactly as written here.
        /// </summary>
        public const string cst_AppID_FR_Ciel = "APP_ID_FR_CIEL_PLACEHOLDER";
        public const string cst_AppID_FR_EBP = "APP_ID_FR_EBP_PLACEHOLDER";
        public const string cst_AppID_OpenScript = "APP_ID_OPENSCRIPT_PLACEHOLDER";
        public const string cst_AppID_FR_Sage_i7_v9 = "APP_ID_FR_SAGE_I7_V9_PLACEHOLDER";
        public const string cst_AppID_FR_Sage_100c_v3 = "APP_ID_FR_SAGE_100C_V3_PLACEHOLDER";
        public const string cst_AppID_FR_Sage_100c_v5 = "APP_ID_FR_SAGE_100C_V5_PLACEHOLDER";
        public const string cst_AppID_FR_Sage_100c_v6 = "APP_ID_FR_SAGE_100C_V6_PLACEHOLDER";
        public const string cst_AppID_FR_Sage_100c_v7 = "APP_ID_FR_SAGE_100C_V7_PLACEHOLDER";
        public const string cst_AppID_FR_Sage_100c_v8 = "APP_ID_FR_SAGE_100C_V8_PLACEHOLDER";
        public const string cst_AppID_UK_Sage_50 = "APP_ID_UK_SAGE_50_PLACEHOLDER";
        public const string cst_AppID_UK_Sage_50_2017 = "APP_ID_UK_SAGE_50_2017_PLACEHOLDER";
        public const string cst_AppID_UK_Sage_50_2018 = "APP_ID_UK_SAGE_50_2018_PLACEHOLDER";
        public const string cst_AppID_UK_Sage_50_2019 = "APP_ID_UK_SAGE_50_2019_PLACEHOLDER";
        public const string cst_AppID_UK_Sage_50_2020 = "APP_ID_UK_SAGE_50_2020_PLACEHOLDER";
        public const string cst_AppID_UK_Sage_50_2021 = "APP_ID_UK_SAGE_50_2021_PLACEHOLDER";
        public const string cst_AppID_UK_Sage_50_2022 = "APP_ID_UK_SAGE_50_2022_PLACEHOLDER";
        public const string cst_AppID_UK_Sage_200 = "APP_ID_UK_SAGE_200_PLACEHOLDER";
        public const string cst_AppID_Dataplug = "APP_ID_DATAPLUG_PLACEHOLDER";
        public const string cst_AppID_Console = "APP_ID_CONSOLE_PLACEHOLDER";
        public const string cst_AppID_ES_Sage_Murano = "APP_ID_ES_SAGE_MURANO_PLACEHOLDER";
        public const string cst_ExcelScheduled = "APP_ID_EXCEL_SCHEDULED_PLACEHOLDER";
        public const string cst_OpenScriptFacturaPlus = "APP_ID_OPENSCRIPT_FACTURAPLUS_PLACEHOLDER";
        public const string cst_OpenScriptSageOne = "APP_ID_OPENSCRIPT_SAGEONE_PLACEHOLDER";
        public const string cst_OpenScriptTSReviso = "APP_ID_OPENSCRIPT_TS_REVISO_PLACEHOLDER";
        public const string cst_OpenScriptTSAlyante = "APP_ID_OPENSCRIPT_TS_ALYANTE_PLACEHOLDER";
        public const string cst_OpenScriptTSFattureInCloud = "APP_ID_OPENSCRIPT_TS_FATTUREINCLOUD_PLACEHOLDER";
        public const string cst_OpenScriptTSMetodo = "APP_ID_OPENSCRIPT_TS_METODO_PLACEHOLDER";
        public const string cst_OpenScriptDiscountRulesAndProgressStates = "APP_ID_OPENSCRIPT_DISCOUNTRULES_PROGRESSSTATES_PLACEHOLDER";
        /// <summary>
        /// Each private Guid is parsed from its literal in the type initializer, which runs on the
        /// first access to a static field or property of this class; a malformed literal would
        /// surface there as a TypeInitializationException.
        /// </summary>
        private static readonly Guid _CielPlugin = new Guid("a0d969dd-d881-4bfd-b9c3-3e9f4aa6d1c1");
        private static readonly Guid sageFRBOPlugin_i7_v9 = new Guid("1425EF57-4114-479F-B184-F3F090B0E384");
        /// <summary>
        /// The 100c_v2 GUID has a Guid field, a property and a Cst_ string, but no cst_AppID_
        /// constant, unlike v3 to v8.
        /// </summary>
        private static readonly Guid sageFRBOPlugin_100c_v2 = new Guid("CD47FC9A-8A9C-42C3-A3C2-371133B5C08A");
        private static readonly Guid sageFRBOPlugin_100c_v3 = new Guid("64E2861C-D499-41EA-81B4-8395079B96ED");
        private static readonly Guid sageFRBOPlugin_100c_v5 = new Guid("0FBF1EE9-0F54-402A-821D-204DB4F0782C");
        private static readonly Guid sageFRBOPlugin_100c_v6 = new Guid("F64F58FE-A86C-41AE-84FA-6AC27FE3E40F");
        private static readonly Guid sageFRBOPlugin_100c_v7 = new Guid("BC31E9A6-D379-4DB9-8464-22DC5E98DFE4");
        private static readonly Guid sageFRBOPlugin_100c_v8 = new Guid("54EDD320-FAD3-48A4-B25A-8E86A38EF84D");
        private static readonly Guid _SageUK2017Plugin = new Guid("F4B3CC83-E620-40B2-8B6F-28F0B7BEDD23");
        private static readonly Guid _SageUK2018Plugin = new Guid("00d6a7c4-7b2c-4da2-8a33-2cd22c64f5f6");
        private static readonly Guid _SageUK2019Plugin = new Guid("92f5a6c3-47fb-4119-b008-090555cda402");
        private static readonly Guid _SageUK2020Plugin = new Guid("610e6ef0-0ca0-47c1-8719-85cbb9c61a59");
        private static readonly Guid _SageUK2021Plugin = new Guid("d3449975-5b37-403a-82cc-3524eea0952b");
        private static readonly Guid _SageUK2022Plugin = new Guid("b30d2639-1dd9-4bc3-a9cb-20bdb2f8601a");
        private static readonly Guid sageMuranoPlugin = new Guid("7a1808ac-b6fe-498d-9a62-38d4d321f29f");
        private static readonly Guid sageUK200Plugin = new Guid("6b424009-3232-4078-b0a0-c938506b1c92");
        private static readonly Guid ebpPlugin = new Guid("9630f896-379d-438d-9c37-1cc91c173b66");
        private static readonly Guid openScriptPlugin = new Guid("059bb7ef-64b9-4ae4-80a3-4d20f053a2f0");
        /// <summary>
        /// The Cst_ strings repeat the Guid literals as const text so they can serve where a
        /// compile-time constant is required, such as switch case labels or attribute arguments,
        /// which a static readonly Guid cannot.
        /// </summary>
        public const string Cst_CielPlugin = "a0d969dd-d881-4bfd-b9c3-3e9f4aa6d1c1";
        /// <summary>
        /// Casing differs between entries. Guid equality ignores it, but string comparison does
        /// not: new Guid(Cst_SageFRBOPlugin_i7_v9).ToString() gives the same digits in lowercase,
        /// which is not equal to this constant under ordinal comparison, while Cst_SageUK2018Plugin
        /// already matches its Guid's ToString().
        /// </summary>
        public const string Cst_SageFRBOPlugin_i7_v9 = "1425EF57-4114-479F-B184-F3F090B0E384";
        public const string Cst_SageFRBOPlugin_100c_v2 = "CD47FC9A-8A9C-42C3-A3C2-371133B5C08A";
        public const string Cst_SageFRBOPlugin_100c_v3 = "64E2861C-D499-41EA-81B4-8395079B96ED";
        public const string Cst_SageFRBOPlugin_100c_v5 = "0FBF1EE9-0F54-402A-821D-204DB4F0782C";
        public const string Cst_SageFRBOPlugin_100c_v6 = "F64F58FE-A86C-41AE-84FA-6AC27FE3E40F";
        public const string Cst_SageFRBOPlugin_100c_v7 = "BC31E9A6-D379-4DB9-8464-22DC5E98DFE4";
        public const string Cst_SageFRBOPlugin_100c_v8 = "54EDD320-FAD3-48A4-B25A-8E86A38EF84D";
        public const string Cst_SageUK2017Plugin = "F4B3CC83-E620-40B2-8B6F-28F0B7BEDD23";
        public const string Cst_SageUK2018Plugin = "00d6a7c4-7b2c-4da2-8a33-2cd22c64f5f6";
        public const string Cst_SageUK2019Plugin = "92f5a6c3-47fb-4119-b008-090555cda402";
        public const string Cst_SageUK2020Plugin = "610e6ef0-0ca0-47c1-8719-85cbb9c61a59";
        public const string Cst_SageUK2021Plugin = "d3449975-5b37-403a-82cc-3524eea0952b";
        public const string Cst_SageUK2022Plugin = "b30d2639-1dd9-4bc3-a9cb-20bdb2f8601a";
        public const string Cst_SageMuranoPlugin = "7a1808ac-b6fe-498d-9a62-38d4d321f29f";
        public const string Cst_SageUK200Plugin = "6b424009-3232-4078-b0a0-c938506b1c92";
        public const string Cst_EBPPlugin = "9630f896-379d-438d-9c37-1cc91c173b66";
        /// <summary>
        /// Cst_OpenScriptlugin is referenced by this exact spelling; its text equals the
        /// openScriptPlugin Guid.
        /// </summary>
        public const string Cst_OpenScriptlugin = "059bb7ef-64b9-4ae4-80a3-4d20f053a2f0";
        /// <summary>
        /// The Guid properties return the private fields. Because Guid is a value type, each caller
        /// receives its own copy and cannot alter the stored identifier.
        /// </summary>
        public static Guid CielPlugin
        {
            get
            {
                return _CielPlugin;
            }
        }
        public static Guid SageFRBOPlugin_i7_v9
        {
            get
            {
                return sageFRBOPlugin_i7_v9;
            }
        }
        /// <summary>
        /// The five *_Version properties return one-character strings: SageFRBOPlugin_7_7_Version
        /// gives "7", SageFRBOPlugin_7_9_Version gives "9" and SageFRBOPlugin_8_0_Version gives
        /// "8". They are separate from the GUIDs, and no code here maps a version to a plugin.
        /// </summary>
        public static string SageFRBOPlugin_7_7_Version
        {
            get
            {
                return "7";
            }
        }
        public static string SageFRBOPlugin_7_9_Version
        {
            get
            {
                return "9";
            }
        }
        public static string SageFRBOPlugin_8_0_Version
        {
            get
            {
                return "8";
            }
        }
        /// <summary>
        /// SageFRBOPlugin_100c_Version returns "1" and SageFRBOPlugin_100c_v2_Version returns "2".
        /// No such string exists for v3 to v8, which are identified only by GUID.
        /// </summary>
        public static string SageFRBOPlugin_100c_Version
        {
            get
            {
                return "1";
            }
        }
        public static string SageFRBOPlugin_100c_v2_Version
        {
            get
            {
                return "2";
            }
        }
        public static Guid SageFRBOPlugin_100c_v2
        {
            get
            {
                return sageFRBOPlugin_100c_v2;
            }
        }
        public static Guid SageFRBOPlugin_100c_v3
        {
            get
            {
                return sageFRBOPlugin_100c_v3;
            }
        }
        public static Guid SageFRBOPlugin_100c_v5
        {
            get
            {
                return sageFRBOPlugin_100c_v5;
            }
        }
        public static Guid SageFRBOPlugin_100c_v6
        {
            get
            {
                return sageFRBOPlugin_100c_v6;
            }
        }
        public static Guid SageFRBOPlugin_100c_v7
        {
            get
            {
                return sageFRBOPlugin_100c_v7;
            }
        }
        public static Guid SageFRBOPlugin_100c_v8
        {
            get
            {
                return sageFRBOPlugin_100c_v8;
            }
        }
        /// <summary>
        /// SageUK2017Plugin through SageUK2022Plugin each return a separate GUID for their year.
        /// The yearly cst_AppID_UK_Sage_50_* IDs cover the same years, but no code here ties them
        /// to these GUIDs.
        /// </summary>
        public static Guid SageUK2017Plugin
        {
            get
            {
                return _SageUK2017Plugin;
            }
        }
        public static Guid SageUK2018Plugin
        {
            get
            {
                return _SageUK2018Plugin;
            }
        }
        public static Guid SageUK2019Plugin
        {
            get
            {
                return _SageUK2019Plugin;
            }
        }
        public static Guid SageUK2020Plugin
        {
            get
            {
                return _SageUK2020Plugin;
            }
        }
        public static Guid SageUK2021Plugin
        {
            get
            {
                return _SageUK2021Plugin;
            }
        }
        public static Guid SageUK2022Plugin
        {
            get
            {
                return _SageUK2022Plugin;
            }
        }
        public static Guid SageMuranoPlugin
        {
            get
            {
                return sageMuranoPlugin;
            }
        }
        public static Guid SageUK200Plugin
        {
            get
            {
                return sageUK200Plugin;
            }
        }
        public static Guid EBPPlugin
        {
            get
            {
                return ebpPlugin;
            }
        }
        public static Guid OpenScriptPlugin
        {
            get
            {
                return openScriptPlugin;
            }
        }
    }
}
