using System;

namespace Ox.Sys.ModelException
{
  /// <summary>
  /// Codes that start-up tests on the results it gets back. CustomError is the sub-code of a
  /// database newer than the application; ClosedForm the warning of a start-up form closed
  /// without OK.
  /// </summary>
  [Serializable]
  public enum ExceptionCodesList
  {
    ClosedForm = 300,
    DuplicatedSKUOrOptionRefference = 409,
    LockIsActif = 423,
    CustomError = 1002
  }
}
