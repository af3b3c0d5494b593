using Ox.Sys.OxComponentModel;
using System.Collections.Generic;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.MessagingSystems
{
    /// <summary> IOxFactoryIdentityMessaging(se) </summary>
    public interface IOxFactoryIdentityMessaging : IITCClassInstance
    {
        /// <summary> Retourne une nouvelle instance d'identité de messageIOxIdentityMessaging </summary>
        /// <param name="owner">Propriétaire</param>
        /// <param name="in_Params">Dictionnaire de paramètres</param>
        IOxIdentityMessaging NewIdentity(object owner, IDictionary<string, IITCKeyValue> in_Params);
    }
}
