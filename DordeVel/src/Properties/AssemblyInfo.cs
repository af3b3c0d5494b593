using System.Reflection;
using System.Runtime.CompilerServices;

// OxForm reads the version of its assembly when the entry assembly gives none.
[assembly: AssemblyFileVersion("1.0.0.0")]

// The tests build a context application from start arguments, as OxApplication.Run does.
[assembly: InternalsVisibleTo("Ox.Tests")]

// The scheduler stop dialogs of Ox.WinApplicationServices build their owner window with WFMessageBoxUtils.NewForm.
[assembly: InternalsVisibleTo("Ox.WinApplicationServices")]

// The main window's service (IWindowsFormService), set when the application starts; the plug-in
// domains find it in the root domain to own their windows.
[assembly: Ox.Sys.OxComponentModel.OxAppDomainAuthorizedHandler(true)]
[assembly: Ox.Sys.OxComponentModel.OxAppDomainHandlerRegistry(typeof(DordeVel.WindowsFormServiceHandler))]
