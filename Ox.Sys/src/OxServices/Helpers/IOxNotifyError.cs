using System;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// 
    /// Gestion des exceptions via un interface de Logger
    /// 
    /// </summary>
    public interface IOxNotifyError : IDisposable
    {
        /// <summary>
        /// Stores the report and returns the outcome; sender identifies who raised the error.
        /// </summary>
        IResult SaveReport(Object sender, IOxRepportError repportError);
    }
}
