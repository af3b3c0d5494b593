/*
 * One update step: its final database version, its callbacks, and Execute, which runs the step
 * within an IOxContextVersX.
 */
using System;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Data;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " IOxVerXControler "
	public interface IOxVerXControler : IOxAgregatResult
	{
		Version FinalDbVersion { get; }
		IOxDbVersXCallBack[] CallBack { get; }
		IResult Execute(IOxContextVersX context);
	}
	#endregion
}
