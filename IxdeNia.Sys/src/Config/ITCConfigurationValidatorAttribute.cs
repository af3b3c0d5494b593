using System;
using System.Configuration;

using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// base des attributs de validation d'element de configuration
    /// </summary>
    public abstract class ITCConfigurationValidatorAttribute : ConfigurationValidatorAttribute, IITCAttribute 
    {
            protected ITCConfigurationValidatorAttribute() : base() { }

            public ITCConfigurationValidatorAttribute(Type validator) : base(validator) { }
    }
}
