/*
 * Selects LocalApplicationData, the per-user non-roaming application data folder, as the special
 * folder for the base factory.
 */
using System;

namespace IxdeNia.Sys.OxIO
{
  public sealed class LocalApplicationDataFactoryDirInfo: SpecialFolderFactoryDirInfo
  {
    public override Environment.SpecialFolder SpecialFolder
    {
      get { 
        return Environment.SpecialFolder.LocalApplicationData;
      }
    }

    public LocalApplicationDataFactoryDirInfo()
    {
    }

  } // LocalApplicationDataFactoryDirInfo
} // namespace IxdeNia.Sys.OxIO
