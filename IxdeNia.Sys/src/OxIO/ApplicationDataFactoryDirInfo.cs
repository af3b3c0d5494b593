/*
 * Selects the per-user roaming ApplicationData folder as the special folder used by the
 * SpecialFolderFactoryDirInfo base.
 */
using System;

namespace IxdeNia.Sys.OxIO
{
  public sealed class ApplicationDataFactoryDirInfo: SpecialFolderFactoryDirInfo
  {
    public override Environment.SpecialFolder SpecialFolder
    {
      get { 
        return Environment.SpecialFolder.ApplicationData; 
      }
    }

    public ApplicationDataFactoryDirInfo()
    {
    }
  } // ApplicationDataFactoryDirInfo
} // namespace IxdeNia.Sys.OxIO
