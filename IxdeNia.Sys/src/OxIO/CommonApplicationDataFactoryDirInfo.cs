/*
 * Selects CommonApplicationData, the application data folder shared by all users, as the special
 * folder for the base factory.
 */
using System;

namespace IxdeNia.Sys.OxIO
{
  public sealed class CommonApplicationDataFactoryDirInfo: SpecialFolderFactoryDirInfo
  {
    public override Environment.SpecialFolder SpecialFolder
    {
      get { 
        return Environment.SpecialFolder.CommonApplicationData;
      }
    }

    public CommonApplicationDataFactoryDirInfo()
    {
    }

  } // CommonApplicationDataFactoryDirInfo
} // namespace IxdeNia.Sys.OxIO
