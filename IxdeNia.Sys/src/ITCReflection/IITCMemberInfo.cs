/*
 * Disposable member description whose runtime details come through an IITCInstanceInfo, which
 * carries the MemberInfo.
 */
using System;

namespace IxdeNia.Sys.ITCReflection
{
    public interface IITCMemberInfo : IDisposable
    {             
        /// <summary>
        /// Informations "Runtime"
        /// </summary>
        IITCInstanceInfo Informations { get; }
    }
}
