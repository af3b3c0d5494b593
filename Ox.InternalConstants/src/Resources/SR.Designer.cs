namespace Ox.InternalConstants.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ox.InternalConstants.Resources.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Ciel {
            get {
                return ResourceManager.GetString("Ciel", resourceCulture);
            }
        }
        
        internal static string ConnectorEBPGCOpenLine {
            get {
                return ResourceManager.GetString("ConnectorEBPGCOpenLine", resourceCulture);
            }
        }
        
        internal static string ConnectorExcel {
            get {
                return ResourceManager.GetString("ConnectorExcel", resourceCulture);
            }
        }
        
        internal static string ConnectorOpenScript {
            get {
                return ResourceManager.GetString("ConnectorOpenScript", resourceCulture);
            }
        }
        
        internal static string ConnectorDravaTix {
            get {
                return ResourceManager.GetString("ConnectorDravaTix", resourceCulture);
            }
        }
        
        internal static string ConnectorSage200 {
            get {
                return ResourceManager.GetString("ConnectorSage200", resourceCulture);
            }
        }
        
        internal static string ConnectorSage200UK2021 {
            get {
                return ResourceManager.GetString("ConnectorSage200UK2021", resourceCulture);
            }
        }
        
        internal static string ConnectorSage50Accounts2017 {
            get {
                return ResourceManager.GetString("ConnectorSage50Accounts2017", resourceCulture);
            }
        }
        
        internal static string ConnectorSage50Accounts2018 {
            get {
                return ResourceManager.GetString("ConnectorSage50Accounts2018", resourceCulture);
            }
        }
        
        internal static string ConnectorSage50Accounts2019 {
            get {
                return ResourceManager.GetString("ConnectorSage50Accounts2019", resourceCulture);
            }
        }
        
        internal static string ConnectorSage50Accounts2020 {
            get {
                return ResourceManager.GetString("ConnectorSage50Accounts2020", resourceCulture);
            }
        }
        
        internal static string ConnectorSage50Accounts2021 {
            get {
                return ResourceManager.GetString("ConnectorSage50Accounts2021", resourceCulture);
            }
        }
        
        internal static string ConnectorSage50Accounts2022 {
            get {
                return ResourceManager.GetString("ConnectorSage50Accounts2022", resourceCulture);
            }
        }
        
        internal static string ConnectorSage50cCliel {
            get {
                return ResourceManager.GetString("ConnectorSage50cCliel", resourceCulture);
            }
        }
        
        internal static string ConnectorSageBOB50 {
            get {
                return ResourceManager.GetString("ConnectorSageBOB50", resourceCulture);
            }
        }
        
        internal static string ConnectorSageGC100cv3 {
            get {
                return ResourceManager.GetString("ConnectorSageGC100cv3", resourceCulture);
            }
        }
        
        internal static string ConnectorSageGC100cv5 {
            get {
                return ResourceManager.GetString("ConnectorSageGC100cv5", resourceCulture);
            }
        }
        
        internal static string ConnectorSageGC100cv6 {
            get {
                return ResourceManager.GetString("ConnectorSageGC100cv6", resourceCulture);
            }
        }
        
        internal static string ConnectorSageGC100cv7 {
            get {
                return ResourceManager.GetString("ConnectorSageGC100cv7", resourceCulture);
            }
        }
        
        internal static string ConnectorSageGC100cv8 {
            get {
                return ResourceManager.GetString("ConnectorSageGC100cv8", resourceCulture);
            }
        }
        
        internal static string ConnectorSageGC100i7v9 {
            get {
                return ResourceManager.GetString("ConnectorSageGC100i7v9", resourceCulture);
            }
        }
        
        internal static string ConnectorSageMurano {
            get {
                return ResourceManager.GetString("ConnectorSageMurano", resourceCulture);
            }
        }
        
        internal static string ConnectorSageOne {
            get {
                return ResourceManager.GetString("ConnectorSageOne", resourceCulture);
            }
        }
        
        internal static string Danea {
            get {
                return ResourceManager.GetString("Danea", resourceCulture);
            }
        }
        
        internal static string EBP {
            get {
                return ResourceManager.GetString("EBP", resourceCulture);
            }
        }
        
        internal static string ExcelSageFacturaPlusScheduled {
            get {
                return ResourceManager.GetString("ExcelSageFacturaPlusScheduled", resourceCulture);
            }
        }
        
        internal static string ExcelSageOneScheduled {
            get {
                return ResourceManager.GetString("ExcelSageOneScheduled", resourceCulture);
            }
        }
        
        internal static string ExcelScheduled {
            get {
                return ResourceManager.GetString("ExcelScheduled", resourceCulture);
            }
        }
        
        internal static string ExcelTSAlyanteScheduled {
            get {
                return ResourceManager.GetString("ExcelTSAlyanteScheduled", resourceCulture);
            }
        }
        
        internal static string ExcelTSFattureInCloudScheduled {
            get {
                return ResourceManager.GetString("ExcelTSFattureInCloudScheduled", resourceCulture);
            }
        }
        
        internal static string ExcelTSMetodoScheduled {
            get {
                return ResourceManager.GetString("ExcelTSMetodoScheduled", resourceCulture);
            }
        }
        
        internal static string ExcelTSRevisoScheduled {
            get {
                return ResourceManager.GetString("ExcelTSRevisoScheduled", resourceCulture);
            }
        }
        
        internal static string DravaTixConnector {
            get {
                return ResourceManager.GetString("DravaTixConnector", resourceCulture);
            }
        }
        
        internal static string Sage100Connector {
            get {
                return ResourceManager.GetString("Sage100Connector", resourceCulture);
            }
        }
        
        internal static string Sage200 {
            get {
                return ResourceManager.GetString("Sage200", resourceCulture);
            }
        }
        
        internal static string Sage30Connector {
            get {
                return ResourceManager.GetString("Sage30Connector", resourceCulture);
            }
        }
        
        internal static string Sage50Accounts {
            get {
                return ResourceManager.GetString("Sage50Accounts", resourceCulture);
            }
        }
        
        internal static string SageFacturaPlus {
            get {
                return ResourceManager.GetString("SageFacturaPlus", resourceCulture);
            }
        }
        
        internal static string SageFacturaPlusConnector {
            get {
                return ResourceManager.GetString("SageFacturaPlusConnector", resourceCulture);
            }
        }
        
        internal static string SageFR {
            get {
                return ResourceManager.GetString("SageFR", resourceCulture);
            }
        }
        
        internal static string SageGC100cv3 {
            get {
                return ResourceManager.GetString("SageGC100cv3", resourceCulture);
            }
        }
        
        internal static string SageGC100cv5 {
            get {
                return ResourceManager.GetString("SageGC100cv5", resourceCulture);
            }
        }
        
        internal static string SageGC100cv6 {
            get {
                return ResourceManager.GetString("SageGC100cv6", resourceCulture);
            }
        }
        
        internal static string SageGC100cv7 {
            get {
                return ResourceManager.GetString("SageGC100cv7", resourceCulture);
            }
        }
        
        internal static string SageGC100cv8 {
            get {
                return ResourceManager.GetString("SageGC100cv8", resourceCulture);
            }
        }
        
        internal static string SageGC100i7v9 {
            get {
                return ResourceManager.GetString("SageGC100i7v9", resourceCulture);
            }
        }
        
        internal static string SageOne {
            get {
                return ResourceManager.GetString("SageOne", resourceCulture);
            }
        }
        
        internal static string SageOneConnector {
            get {
                return ResourceManager.GetString("SageOneConnector", resourceCulture);
            }
        }
        
        internal static string Territoriality_Corsica {
            get {
                return ResourceManager.GetString("Territoriality_Corsica", resourceCulture);
            }
        }
        
        internal static string Territoriality_DOM {
            get {
                return ResourceManager.GetString("Territoriality_DOM", resourceCulture);
            }
        }
        
        internal static string Territoriality_EU {
            get {
                return ResourceManager.GetString("Territoriality_EU", resourceCulture);
            }
        }
        
        internal static string Territoriality_ExcludedFromVAT {
            get {
                return ResourceManager.GetString("Territoriality_ExcludedFromVAT", resourceCulture);
            }
        }
        
        internal static string Territoriality_France {
            get {
                return ResourceManager.GetString("Territoriality_France", resourceCulture);
            }
        }
        
        internal static string Territoriality_ImportExport {
            get {
                return ResourceManager.GetString("Territoriality_ImportExport", resourceCulture);
            }
        }
        
        internal static string Territoriality_Monaco {
            get {
                return ResourceManager.GetString("Territoriality_Monaco", resourceCulture);
            }
        }
        
        internal static string Territoriality_OutOfFrance {
            get {
                return ResourceManager.GetString("Territoriality_OutOfFrance", resourceCulture);
            }
        }
        
        internal static string TSAlyante {
            get {
                return ResourceManager.GetString("TSAlyante", resourceCulture);
            }
        }
        
        internal static string TSAlyanteConnector {
            get {
                return ResourceManager.GetString("TSAlyanteConnector", resourceCulture);
            }
        }
        
        internal static string TSFattureInCloud {
            get {
                return ResourceManager.GetString("TSFattureInCloud", resourceCulture);
            }
        }
        
        internal static string TSFattureInCloudConnector {
            get {
                return ResourceManager.GetString("TSFattureInCloudConnector", resourceCulture);
            }
        }
        
        internal static string TSMetodo {
            get {
                return ResourceManager.GetString("TSMetodo", resourceCulture);
            }
        }
        
        internal static string TSMetodoConnector {
            get {
                return ResourceManager.GetString("TSMetodoConnector", resourceCulture);
            }
        }
        
        internal static string TSReviso {
            get {
                return ResourceManager.GetString("TSReviso", resourceCulture);
            }
        }
        
        internal static string TSRevisoConnector {
            get {
                return ResourceManager.GetString("TSRevisoConnector", resourceCulture);
            }
        }
    }
}
