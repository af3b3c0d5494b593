/*
 * Keeps a per-culture title table tied to a loader setup: set, add, get and remove by culture
 * name, and clear. Remove reports its outcome as a Boolean.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using System;

  public interface IOxManageSRTitle {

    IOxPlugInLoaderSetup Setup { get; }

    void SetSRTitle (String cultureName, String title);
    String GetSRTitle (String cultureName);
    void AddSRTitle (String cultureName, String title);

    void Clear();

    Boolean Remove (String cultureName);
  }
}
