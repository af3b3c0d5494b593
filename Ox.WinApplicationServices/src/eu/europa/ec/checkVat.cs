namespace Ox.WinApplicationServices.eu.europa.ec {
  using System;
  using System.Web.Services;
  using System.Web.Services.Protocols;
  using System.Xml.Serialization;
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types")]
  public enum matchCode {

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("3")]
    Item3,
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
  public delegate void checkVatCompletedEventHandler(object sender, checkVatCompletedEventArgs e);

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
  public delegate void checkVatApproxCompletedEventHandler(object sender, checkVatApproxCompletedEventArgs e);
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Web.Services.WebServiceBindingAttribute(Name="checkVatBinding", Namespace="urn:ec.europa.eu:taxud:vies:services:checkVat")]
  public partial class checkVatService : System.Web.Services.Protocols.SoapHttpClientProtocol {

    /// <summary>
    /// Under Mono, the first SOAP client reads the system.web/webServices section, whose
    /// wsdlHelpGenerator element starts System.Web's HttpRuntime, which puts the web configuration
    /// system in ConfigurationManager; in any domain but the process's first, that system no
    /// longer finds the application's config file. The section is read here, once, and the
    /// application's configuration system put back.
    /// </summary>
    static checkVatService() {
      System.Reflection.FieldInfo configSystem = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
      object system = configSystem == null ? null : configSystem.GetValue(null);
      object section = System.Web.Services.Configuration.WebServicesSection.Current;
      if (system != null)
        configSystem.SetValue(null, system);
    }

    /// <summary>
    /// The address comes from the checkVatService setting.
    /// </summary>
    public checkVatService() {
      this.Url = global::Ox.WinApplicationServices.Properties.Settings.Default.Ox_WinApplicationServices_eu_europa_ec_checkVatService;
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", ResponseNamespace="urn:ec.europa.eu:taxud:vies:services:checkVat:types", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("requestDate", DataType="date")]
    public System.DateTime checkVat(ref string countryCode, ref string vatNumber, out bool valid, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out string name, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] out string address) {
      object[] results = this.Invoke("checkVat", new object[] {
            countryCode,
            vatNumber});
      countryCode = ((string)(results[1]));
      vatNumber = ((string)(results[2]));
      valid = ((bool)(results[3]));
      name = ((string)(results[4]));
      address = ((string)(results[5]));
      return ((System.DateTime)(results[0]));
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class checkVatCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

    private object[] results;

    internal checkVatCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
        base(exception, cancelled, userState) {
      this.results = results;
    }

    /// <remarks/>
    public System.DateTime Result {
      get {
        this.RaiseExceptionIfNecessary();
        return ((System.DateTime)(this.results[0]));
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  public partial class checkVatApproxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

    private object[] results;

    internal checkVatApproxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
        base(exception, cancelled, userState) {
      this.results = results;
    }

    /// <remarks/>
    public System.DateTime Result {
      get {
        this.RaiseExceptionIfNecessary();
        return ((System.DateTime)(this.results[0]));
      }
    }
  }
}
