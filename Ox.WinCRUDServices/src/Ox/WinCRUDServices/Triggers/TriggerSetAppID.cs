/*
 * Marked obsolete as an error, so any code using it does not build; its before step returns null
 * and its after step always throws OxServiceException.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.OxTriggers;
using Ox.Sys.ModelException;

namespace Ox.WinCRUDServices.Triggers
{
	/// <summary>
	/// Trigger d'initialisation de l'AppID (RuleID)
	/// </summary>
	[System.Obsolete( "Il faut dériver de la classe Ox.WinCRUDServices.BaseExternalData", true )]
	internal sealed class TriggerSetAppID : OxAbstractHandlerQuery
	{
		protected override IResult[] DoHandlerBefore()
		{
			return null;
		}

		protected override IResult[] DoHandlerAfter()
		{
			throw new OxServiceException( "DoHandlerAfter" );
		}
	}
}
