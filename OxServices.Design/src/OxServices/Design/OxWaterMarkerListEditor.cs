using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.OxDrawing;

namespace OxServices.Design
{
  #region OxWaterMarkerListEditor
  /// <summary>
  /// Property-grid editor of an OxWaterMarkerList: opens OxWaterMarkerEditorForm on the list, which
  /// adds the watermark kinds OxTransformationImage supports.
  /// </summary>
  public sealed class OxWaterMarkerListEditor : UITypeEditor
  {
    public OxWaterMarkerListEditor()
    {
    }

    public OxWaterMarkerListEditor(Type type)
    {
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.Modal;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      if (provider == null || value == null)
        return value;
      IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
      if (edSvc == null)
        return value;
      using (OxWaterMarkerEditorForm form = new OxWaterMarkerEditorForm(this, value, context != null ? context.Instance : null))
        edSvc.ShowDialog(form);
      // The form edits the list in place and restores it itself on cancel.
      return value;
    }

    /// <summary>
    /// The concrete watermark types, one a supported kind.
    /// </summary>
    internal Type[] CreateNewItemTypes()
    {
      List<Type> types = new List<Type>();
      foreach (OxWaterMarkerInfo info in OxTransformationImage.WaterMarkerSupported)
      {
        OxWaterMarker sample = info.NewDrawingClass();
        types.Add(sample.GetType());
        ClassUtils.FreeObject(sample);
      }
      return types.ToArray();
    }

    internal object CreateInstance(Type type)
    {
      foreach (OxWaterMarkerInfo info in OxTransformationImage.WaterMarkerSupported)
      {
        OxWaterMarker instance = info.NewDrawingClass();
        if (instance.GetType() == type)
          return instance;
        ClassUtils.FreeObject(instance);
      }
      return Activator.CreateInstance(type);
    }
  }
  #endregion
}
