/*
 * A disposable version record holding a settable Version plus the current and latest versions as
 * strings.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.ComposantModel;

namespace Ox.Sys.OxServices.Data.VerX
{
	public interface IMiroVanVersX : IDisposable
	{
		Version DbVersion { get; set; }
		String CurrentVersion { get; set; }
		String LatestVersion { get; set; }
	}
}
