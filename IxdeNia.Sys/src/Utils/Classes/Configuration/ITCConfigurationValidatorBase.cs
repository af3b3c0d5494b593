/*
 * Common abstract base for this namespace's validators; adds no members.
 */
using System.Configuration;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    public abstract class ITCConfigurationValidatorBase : ConfigurationValidatorBase
    {
    }
}
