/*
 * Three flag enums set how application domains accept, route and auto-dispatch messages; each
 * member is a distinct bit, so values combine with bitwise OR, and None (zero) means no flag.
 */
using System;
using System.Security.Policy;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.ModelException;
using Ox.Sys.ApplicationDomain.SettingAppDomain;
using System.Runtime.Serialization.Formatters.Binary;
using Ox.Sys.MessagingSystems;

namespace Ox.Sys.ApplicationDomain
{
    [Serializable()]
    [Flags]
    public enum OxAllowMessageType
    {
        None = 0,
        AnonymousMessageAppDomain = 2,
        AnonymousMessageClient = 4
    }

    [Serializable()]
    [Flags]
    public enum OxCommunicationMode
    {
        None = 0,
        Owner = 2,
        /// <summary>
        /// For example Owner | Hierarchy gives 6, and (mode &amp; Owner) != 0 finds the Owner bit
        /// in it.
        /// </summary>
        Hierarchy = 4
    }

    [Serializable()]
    [Flags]
    public enum OxAutoDispatchMessageType
    {
        None = 0,
        ChildAppDomain = 2,
        AnonymousAppDomain = 4
    }
}
