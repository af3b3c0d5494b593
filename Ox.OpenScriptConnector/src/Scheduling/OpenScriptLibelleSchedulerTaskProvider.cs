/*
 * Supplies scheduler task labels from the SR resources with SR's culture override, which stays
 * null unless set, so lookups then follow the current UI culture.
 */
using Ox.OpenScript.Resources;
using Ox.Sys.OxServices.Scheduling;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Resources;

namespace Ox.OpenScript.Scheduling
{
  [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
  internal sealed class OpenScriptLibelleSchedulerTaskProvider : AbstractLibelleSchedulerTaskProvider
  {

    protected override ResourceManager GetRessourceManager()
    {
      return SR.ResourceManager;
    }

    public override CultureInfo GetCultureInfo
    {
      get { return SR.Culture; }
    }
  }
}
