using System;
using System.Collections;
using System.Reflection;
using IxdeNia.Sys.ITCReflection;

namespace IxdeNia.Sys.ITCDiagnostics
{
    /// <summary>
    /// Members on which a trace is active.
    /// </summary>
    [Flags]
    [Serializable]
    public enum ActiveTraceMemberType
    {
        None = 0,
        Method = 1,
        All = Method
    }

    /// <summary>
    /// A started trace of one member; StopTrace writes its duration.
    /// </summary>
    public interface IContextTrace : IDisposable
    {
        bool WriteBeginTrace { get; }
        bool IsActiveTrace { get; }
        ActiveTraceMemberType ActiveTraceMemberType { get; }
        string Cathegory { get; }
        string MemberName { get; }
        string MemberFullName { get; }
        string Message { get; }
        void StartTrace(bool writeBeginTrace);
        void StartTrace();
        void StopTrace(Exception error);
        void StopTrace();
    }

    /// <summary>
    /// Tells whether traces are active for an assembly, a class and a method.
    /// </summary>
    public interface IProviderTraceHelper
    {
        bool AssemblyIsActiveTrace(Assembly assembly);
        bool ClassIsActiveTrace(Type typeOfClass, bool assemblyIsActiveTrace);
        bool MethodBaseIsActiveTrace(MethodBase method, bool classIsActiveTrace);
    }

    /// <summary>
    /// One fact of the runtime environment.
    /// </summary>
    public interface IITCEnvironmentInfos : IITCGuidInstanceInfo<IITCEnvironmentInfos>
    {
        String Message { get; }
    }

    /// <summary>
    /// Writes an environment fact as text.
    /// </summary>
    public interface IITCProviderTextEnvironmentInfos : IITCGuidInstanceInfo<IITCProviderTextEnvironmentInfos>
    {
        String FormatText(IITCEnvironmentInfosElement environmentInfosElement, IITCEnvironmentInfos infos);
        String FormatText(IITCEnvironmentInfosElement environmentInfosElement, IFormatProvider formatProvider, IITCEnvironmentInfos infos);
    }

    /// <summary>
    /// Chooses the configured environment facts that are reported.
    /// </summary>
    public interface IITCFilterEnvironmentInfos : IITCGuidInstanceInfo<IITCFilterEnvironmentInfos>
    {
        Boolean Enabled(IITCEnvironmentInfosElement environmentInfos);
    }

    /// <summary>
    /// Builds the environment-info section.
    /// </summary>
    public interface IITCFactoryProviderEnvironmentInfosSection : IDisposable
    {
        IITCEnvironmentInfosSection NewEnvironmentInfosSection();
    }

    /// <summary>
    /// Configuration of one environment fact.
    /// </summary>
    public interface IITCEnvironmentInfosElement
    {
        String Name { get; }
        Type TypeOfProviderText { get; }
        String Format { get; }
        Boolean Enabled { get; }
        Type TypeOfEnvironmentInfos { get; }
    }

    /// <summary>
    /// The configured environment facts.
    /// </summary>
    public interface IITCRegistriesEnvironmentInfos : ICollection
    {
    }

    /// <summary>
    /// Section describing how the environment is reported.
    /// </summary>
    public interface IITCEnvironmentInfosSection
    {
        String DefaultFormatEnvironmentInfos { get; }
        Type DefaultTypeOfProviderText { get; }
        Type FilterEnvironmentInfos { get; }
        String FormatInformations { get; }
        IITCRegistriesEnvironmentInfos Registries { get; }
    }

    /// <summary>
    /// Section naming the factory of the environment-info section.
    /// </summary>
    public interface IITCProviderEnvironmentInfosSection
    {
        Type TypeOfFactoryProviderSection { get; }
    }
}
