/*
 * Narrows the registered transformation modes offered for one property. It starts from the base
 * list. If the edited property names types to exclude through
 * OxExcludeTransformationModeAttribute, it drops every entry whose drawing class type is among
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.OxDrawing
{
  [HostProtection(SecurityAction.LinkDemand, SharedState = true)]
  public class OxUserRegistriesTransformationModeConverter : OxAbstractRegistriesTransformationModeConverter
  {
    protected internal override IOxDrawingClassInfo<OxTransformationMode>[] GetValues(ITypeDescriptorContext context)
    {
      var result = base.GetValues(context);

      // Without a context or an instance there is no property to inspect, so the full base list is
      // returned unchanged.
      if ((context != null) && (context.Instance != null))
      {
        var propertyInfo = context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name);
        var types = OxExcludeTransformationModeAttribute.GetExcludeTransformationMode(propertyInfo);
        if (CollectionUtils.IsElementArray(types))
        {
          // Entries are keyed by TypeOfDrawingClass; Dictionary.Add throws if two entries share
          // the same type.
          var dico = new Dictionary<Type, IOxDrawingClassInfo<OxTransformationMode>>(result.Length);
          foreach (var item in result)
          {
            dico.Add(item.TypeOfDrawingClass, item);
          }
          
          foreach (var type in types)
          {
            if (dico.ContainsKey(type))
            {
              dico.Remove(type);
            }
          }

          // The array is rebuilt from the dictionary values, and Dictionary does not promise to
          // keep the base list's order.
          result = CollectionUtils.CopyToArray<IOxDrawingClassInfo<OxTransformationMode>>(dico.Values);
        }
      }

      return result;
    }
  }
}
