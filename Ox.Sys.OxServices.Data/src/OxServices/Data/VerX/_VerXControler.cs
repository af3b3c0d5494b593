/*
 * Runs one upgrade of a component's database to a fixed target version through an ordered list of
 * callbacks. When the record already holds the target, Execute does nothing. Otherwise every
 * callback goes through Init and then Execute; the record's version is then written if the
 * settings ask for it, and finally every callback goes through Finish. A failure in any step rolls
 * back only that step's called callbacks and the open transaction, then returns a copy of the
 * error. The error stays on the controller, so later runs return it at once.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.ModelException;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Data.VerX
{
  [Serializable]
  [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
  internal sealed class _VerXControler : OxAgregatResult, IOxVerXControler
  {
    #region fields

    private ITCList<IOxDbVersXCallBack> _CallBack;
    private readonly Version finalDbVersion;

    #endregion

    #region Construc

    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    public _VerXControler(string finalDbVersion)
    {
      this.finalDbVersion = new Version(finalDbVersion);
      _CallBack = new ITCList<IOxDbVersXCallBack>();
    }

    #endregion

    #region private function

    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    private void SetError(Exception error, IOxDbVersXCallBack callBack, IOxDbVersXCallBackArgs arg)
    {
      string msg = null;
      if (callBack != null)
      {
        // Example: an exception "timeout" from a callback of type My.Cb during Init gives "My.Cb,
        // Init: timeout". With no callback only the message is kept, and arg is not read.
        msg = callBack.GetType().FullName + ", " + arg.Step.ToString() + ": " + error.Message;
      }
      else
      {
        msg = error.Message;
      }
      // Each error replaces the previous Result, so the last failure is the one reported.
      Result = ResultServiceHelper.GetDataResultError<object>(msg, error);
    }

    #endregion

    #region dispose

    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    protected override void ExpliciteDispose()
    {
      try
      {
        ClassUtils.FreeAndNull(ref _CallBack);
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }

    #endregion

    #region IOxVerXControler

    public System.Version FinalDbVersion
    {
      get { return finalDbVersion; }
    }

    public IOxDbVersXCallBack[] CallBack
    {
      [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
      get { return _CallBack.ToArray(); }
    }

    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    private _CallBackCalling ExecuteCallBackInit(IOxContextVersX context)
    {
      // The list is filled as callbacks are called, so on failure it ends with the callback that
      // failed.
      _CallBackCalling calls = new _CallBackCalling(OxDbVersXStep.Init, _CallBack.Count);
      OxDbVerXCallBackArgs arg = new OxDbVerXCallBackArgs(context.ManagerDriver, OxDbVerXContext.MajApp);
      arg.CurrentDbVersion = context.DataVersX.DbCurrentVersion;
      arg.FinalDbVers = finalDbVersion;
      arg.Step = OxDbVersXStep.Init;
      foreach (IOxDbVersXCallBack callBack in _CallBack)
      {
        calls.Add(callBack);
        try
        {
          using (IResult result = callBack.Init(this, arg))
          {
            // IsError follows the latest callback; because the loop stops at the first error, it
            // is true only when the last entry failed.
            calls.IsError = result.IsError;
            if (result.IsError)
            {
              Result = ResultServiceHelper.NewResult(result);
              break;
            }
          }
        }
        catch (Exception ex)
        {
          calls.IsError = true;
          SetError(ex, callBack, arg);
          break;
        }
      }
      return calls;
    }

    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    private _CallBackCalling ExecuteCallBackExecute(IOxContextVersX context)
    {
      _CallBackCalling calls = new _CallBackCalling(OxDbVersXStep.Execute, _CallBack.Count);
      OxDbVerXCallBackArgs arg = new OxDbVerXCallBackArgs(context.ManagerDriver, OxDbVerXContext.MajApp);
      arg.CurrentDbVersion = context.DataVersX.DbCurrentVersion;
      arg.FinalDbVers = finalDbVersion;
      arg.Step = OxDbVersXStep.Execute;

      foreach (IOxDbVersXCallBack callBack in _CallBack)
      {
        calls.Add(callBack);
        try
        {
          using (IResult result = callBack.Execute(this, arg))
          {
            calls.IsError = result.IsError;
            if (result.IsError)
            {
              Result = ResultServiceHelper.NewResult(result);
              break;
            }
          }
        }
        catch (Exception ex)
        {
          calls.IsError = true;
          SetError(ex, callBack, arg);
          break;
        }
      }
      return calls;
    }
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    private void ExecuteCallBackRollBack(IOxContextVersX context, _CallBackCalling callBackCalling)
    {
      // The rollback arguments carry the current Result and the step of the failing list, so
      // callbacks learn which step is being undone.
      OxDbVersXRollBackArgs arg = new OxDbVersXRollBackArgs(context.ManagerDriver, OxDbVerXContext.MajApp, Result, true);
      arg.Step = callBackCalling.Step;
      arg.CurrentDbVersion = context.DataVersX.DbCurrentVersion;
      arg.FinalDbVers = finalDbVersion;
      // Callbacks are undone in the order they were called, not in reverse.
      foreach (IOxDbVersXCallBack callBack in callBackCalling)
      {
        try
        {
          using (IResult result = callBack.RollBack(this, arg))
          {
            if (result.IsError)
            {
              Result = ResultServiceHelper.NewResult(result);
              // The component's settings decide whether a failing rollback ends the loop.
              if (!context.Component.Setting.IgnoreExceptionRollBack)
              {
                break;
              }
            }
          }
        }
        catch (Exception error)
        {
          SetError(error, callBack, arg);
          if (!context.Component.Setting.IgnoreExceptionRollBack)
          {
            break;
          }
        }
      }
      // The open transaction is rolled back after the callbacks, whether or not their rollbacks
      // succeeded.
      if(context.ManagerDriver.TransactionStarted)
      {
        context.ManagerDriver.Transaction_RollBack();
      }
    }

    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    private _CallBackCalling ExecuteCallBackFinish(IOxContextVersX context)
    {
      _CallBackCalling calls = new _CallBackCalling(OxDbVersXStep.Finish, _CallBack.Count);
      OxDbVerXCallBackArgs arg = new OxDbVerXCallBackArgs(context.ManagerDriver, OxDbVerXContext.MajApp);
      arg.CurrentDbVersion = context.DataVersX.DbCurrentVersion;
      arg.FinalDbVers = finalDbVersion;
      arg.Step = OxDbVersXStep.Finish;
      foreach (IOxDbVersXCallBack callBack in _CallBack)
      {
        calls.Add(callBack);
        try
        {
          using (IResult result = callBack.Finish(this, arg))
          {
            calls.IsError = result.IsError;
            if (result.IsError)
            {
              Result = ResultServiceHelper.NewResult(result);
              break;
            }
          }
      }
        catch (Exception ex)
        {
          calls.IsError = true;
          SetError(ex, callBack, arg);
          break;
        }
      }
      return calls;
    }

    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    public IResult Execute(IOxContextVersX context)
    {
      // A controller that failed before keeps its error and returns a copy of it without running
      // again.
      if(IsError)
      {
        return ResultServiceHelper.NewResult(Result);
      }
      // Version compares by value: with the record at 2.0 and a target of 2.1 the steps run, and
      // with both at 2.1 the method returns OK at once.
      if (finalDbVersion != context.DataVersX.DbCurrentVersion) 
      {
        try
        {
          _CallBackCalling calls = ExecuteCallBackInit(context);
          if (calls.IsError)
          {
            // Only the callbacks reached during Init are rolled back; the rest were never called.
            ExecuteCallBackRollBack(context, calls);
            return GetCopy();
          }
          calls = ExecuteCallBackExecute(context);
          if (calls.IsError)
          {
            // Example: with callbacks A, B and C and B failing in Execute, calls is [A, B], so A
            // and B are rolled back under the Execute step and C never runs. Work done in Init is
            // not rolled back through a separate list.
            ExecuteCallBackRollBack(context, calls);
            return GetCopy();
          }
          // The version is set on the record first and then saved through the context's driver; an
          // update that changes zero rows counts as a failure.
          if (context.Component.Setting.MajVersDB)
          {
            try
            {
              context.DataVersX.ApplyVersion(finalDbVersion);
              using (ITCOMQuery<IDataVersX2> query = new ITCOMQuery<IDataVersX2>(context.DataVersX.GetType(), false))
              {
                if (query.Update(context.DataVersX, context.ManagerDriver) == 0)
                {
                  Result = ResultServiceHelper.NewError("Not update database verion : " + context.Component.UID);
                  // calls still holds the Execute step's list here, so those callbacks are the
                  // ones rolled back.
                  ExecuteCallBackRollBack(context, calls);
                  return GetCopy();
                }
              }
            }
            catch (Exception ex)
            {
              // No callback is to blame here, so the message is the exception's own.
              SetError(ex, null, null);
              ExecuteCallBackRollBack(context, calls);
              return GetCopy();
            }
          }
          calls = ExecuteCallBackFinish(context);
          if (calls.IsError)
          {
            ExecuteCallBackRollBack(context, calls);
            return GetCopy();
          }
        }
        finally
        {
          // Commits only when a transaction is open and no step failed; after a failure the
          // rollback path has already run, including on the early returns above.
          if (context.ManagerDriver.TransactionStarted && !IsError)
          {
            context.ManagerDriver.Transaction_Commit();
          }
        }
      }
      return ResultServiceHelper.FormatNewResultOK();
    }

    #endregion

  }
}
