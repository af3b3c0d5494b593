using System;
using System.ComponentModel;
using System.Resources;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>
    /// Culture given to the thread of an ITCBackgroundWorker.
    /// </summary>
    [Serializable]
    public enum BackgroundWorkerCultureInfo
    {
        /// <summary>
        /// The UI culture of the calling thread.
        /// </summary>
        None = 0,
        CurrentUICultureInfo = 1,
        CurrentCultureInfo = 2,
        InstalledUICulture = 3,
        /// <summary>
        /// The culture set in ChoiceCultureInfo.
        /// </summary>
        ChoiceCultureInfo = 4,
        /// <summary>
        /// Same as CurrentUICultureInfo.
        /// </summary>
        Ux = CurrentUICultureInfo
    }

    /// <summary>
    /// Method called by ITCExternalDelegate.
    /// </summary>
    public delegate void ITCExternalDelegateHandler(object argument);

    /// <summary>
    /// Handler of ITCBaseBackgroundWorker.DoInit.
    /// </summary>
    public delegate void DoInitEventHandler(object sender, DoWorkEventArgs e);

    /// <summary>
    /// Component with the staged dispose of the framework objects.
    /// </summary>
    public interface IITCComponent : IComponent, IITCObject
    {
    }

    /// <summary>
    /// Gives the resource manager that the SR attributes read their texts from.
    /// </summary>
    public interface IITCSRProvider
    {
        ResourceManager SR { get; }
    }

    /// <summary>
    /// Validates the values of the types it can handle.
    /// </summary>
    public interface IITCValidator
    {
        bool CanValidate(Type type);
        void Validate(object value);
    }

    /// <summary>
    /// Attribute giving a display name.
    /// </summary>
    public interface IITCDisplayValueAttribute
    {
        string DisplayName { get; }
    }
}
