using System;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxSecurity.OxConnector
{
    /// <summary>
    /// <b> Ox.Sys.OxSecurity.OxConnector.OxConnectorInfo</b><br />
    /// Connector Version
    /// </summary>
    public sealed class OxConnectorVersion
    {
        /// <summary>
        /// Old Sage Connector 3.0
        /// </summary>
        public const int Obsolete_SageConnector30 = 400;

        /// <summary>
        /// Old Sage Connector 100
        /// </summary>
        public const int Obsolete_SageConnector100 = 410;

        /// <summary>
        /// Old Sage SQL Read Connector
        /// </summary>
        public const int Obsolete_SageConnectorSQLRead = 412;

        /// <summary>
        /// Old Sage FileRead BackOffice Line 100
        /// </summary>
        public const int Obsolete_SageFRBOL100 = 414;

        /// <summary>
        /// Old Scheduler
        /// </summary>
        public const int Obsolete_Scheduler = 416;

        /// <summary>
        /// Old Pi Electronique Connector
        /// </summary>
        public const int Obsolete_DravaTix = 417;

        /// <summary>
        /// Old Ciel Gestion Commerciale Windows Versions
        /// </summary>
        public const int Obsolete_Ciel = 418;

        /// <summary>
        /// Old Sage FileRead BackOffice Line 100 Multi-Sites
        /// </summary>
        public const int Obsolete_SageFRBOL100_Multi_Sites = 425;

        /// <summary>
        /// Old Sage Standard BE - Belgium/Luxemblourg
        /// </summary>
        public const int Obsolete_SageBE = 427;

        /// <summary>
        /// Old Sage Standard ES - Spain
        /// </summary>
        public const int Obsolete_SageES = 428;

        /// <summary>
        /// Microsoft Excel (.xlsx)
        /// </summary>
        public const string EXCEL = "[EXCEL]";

        /// <summary>
        /// Talend OpenStudio 5.5.1
        /// </summary>
        public const string TALEND = "[TALEND]";

        /// <summary>
        /// France – Sage Comptabilité Standard
        /// </summary>
        public const string FR_SAGE_30 = "[FR-SAGE-30]";

        /// <summary>
        /// France – Sage 100 Comptabilité et Gestion Commerciale Standard
        /// </summary>
        public const string FR_SAGE_100 = "[FR-SAGE-100]";

        /// <summary>
        /// France – Sauvegarde de la configuration
        /// </summary>
        public const string SCHEDULER = "[SCHEDULER]";

        /// <summary>
        /// France – Sage 100 Magasin Intégré v7 Cegid
        /// </summary>
        public const string FR_SAGE_I7 = "[FR-SAGE-I7]";

        /// <summary>
        /// France – Sage 100 Magasin Intégré v8 Cegid
        /// </summary>
        public const string FR_SAGE_I7_V8 = "[FR-SAGE-I7-V8]";

        /// <summary>
        /// France – Ciel Gestion Commerciale (Windows)
        /// </summary>
        public const string FR_CIEL_GC = "[FR-CIEL-GC]";

        /// <summary>
        /// France – Pi Electronique
        /// </summary>
        public const string FR_PI_ELEC = "[FR-PI-ELEC]";

        /// <summary>
        /// France – EBP OL PME
        /// </summary>
        public const string FR_EBP_OL_PME = "[FR-EBP-OL-PME]";

        /// <summary>
        /// United Kingdom - Sage 50 Accounts
        /// </summary>
        public const string UK_SAGE_50 = "[UK-SAGE-50]";

        /// <summary>
        /// United Kingdom - Sage 200
        /// </summary>
        public const string UK_SAGE_200 = "[UK-SAGE-200]";

        /// <summary>
        /// Spain – Sage Despachos Profesionales
        /// </summary>
        public const string ES_SAGE_FP = "[ES-SAGE-FP]";

        /// <summary>
        /// Spain – Sage Murano
        /// </summary>
        public const string ES_SAGE_MURANO = "[ES-SAGE-MURANO]";

        /// <summary>
        /// Spain – Sage Murano On line
        /// </summary>
        public const string ES_SAGE_MURANO_ONLINE = "[ES-SAGE-MURANO-OL]";

        /// <summary>
        /// Belgium - Sage BOB Comptabilité & Bureautique 50
        /// </summary>
        public const string BE_SAGE_BOB_50 = "[BE-SAGE-BOB-50]";

        /// <summary>
        /// Italie – DANEA-ISYFATT
        /// </summary>
        public const string IT_DANEA_EAYSYFATT = "[IT-DANEA-EASYFATT]";

        /// <summary>
        /// France – Datapost (OL ONLINE)
        /// </summary>
        public const string DP_ONLINE_LEGACY = "[DP-ONLINE-LEGACY]";

        /// <summary>
        /// ALL
        /// </summary>
        public const string ALL = "[*]";

        /// <summary>
        /// UK - Sellerdeck csv export connector
        /// </summary>
        public const string UK_SELLERDECK = "[UK-SELLERDECK]";
    }
}
