/*
 * Records, in call order, the callbacks invoked during one step, together with that step and
 * whether the last call failed, so that rollback can revisit just those callbacks.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys;

namespace Ox.Sys.OxServices.Data.VerX
{
  [Serializable]
  internal sealed class _CallBackCalling : List<IOxDbVersXCallBack>
  {
    private bool isError;
    private OxDbVersXStep step;

    public OxDbVersXStep Step
    {
      get
      {
        return step;
      }
    }

    public bool IsError
    {
      get
      {
        return isError;
      }
      set
      {
        isError = value;
      }
    }

    public _CallBackCalling(OxDbVersXStep step, int capacity)
      : base(capacity)
    {
      this.step = step;
    }

  }
}
