using System;

namespace Ox.Sys.OxServices.Helpers
{
    public interface IOxMessageLog : IDisposable
    {
        String GroupName { get; }
        String Title { get; }
        String Message { get; }
        /// <summary>
        /// Si on doit logger ou non le contexte
        /// </summary>
        Boolean LogContext { get; }

    }
}
