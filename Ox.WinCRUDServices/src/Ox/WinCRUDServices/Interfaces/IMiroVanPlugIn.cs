/*
 * A plug-in identified by a string app id and an optional Guid.
 */
using System;

namespace Ox.WinCRUDServices.Interfaces
{
	public interface IMiroVanPlugIn
	{
		string AppID { get; set; }
		Guid? UID { get; set; }
	}
}
