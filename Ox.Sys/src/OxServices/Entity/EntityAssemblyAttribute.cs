using System;

namespace Ox.Sys.OxServices.Entity
{
  /// <summary>
  /// Attribut Allow and Define Entity for web service contract
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
  public sealed class EntityAssemblyAttribute : IxdeNia.Sys.ITCBaseAttribute
  {

  }



}
