using IxdeNia.Sys.Utils;
using System.Resources;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.OxRessourceManager
{
    /// <summary>
    /// Selects which assembly-level information to read for resource naming.
    /// </summary>
    public enum AssemblyRessourceInfosType
    {
        Product,
        Description,
        Resume,
        Title,
        Company,
        Copyright,
        Trademark,
        Url,
        Configuration
    }
}
