/*
 * Declares a serializable exception tied to map-error provider arguments and two abstract bases
 * for subclasses to implement. One base reacts to a database error through OnErrorDataBase. The
 * other supplies database data info and a return value for stored procedures.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data
{
  [Serializable]
  public class MapErrProviderQArgsException : ITCException
  {
    public MapErrProviderQArgsException() { }
    public MapErrProviderQArgsException(string message) : base(message) { }
    public MapErrProviderQArgsException(string message, Exception inner) : base(message, inner) { }
    protected MapErrProviderQArgsException(
    System.Runtime.Serialization.SerializationInfo info,
    System.Runtime.Serialization.StreamingContext context)
      : base(info, context) { }
  }

  [Serializable]
  public abstract class AbstractMapErrorProvider : ITCObject, IITCMapErrorProvider
  {



    #region IITCMapErrorProvider membres

    /// <summary>
    /// Receives the sender and the error arguments, and returns whatever object the subclass
    /// produces for that error.
    /// </summary>
    public abstract object OnErrorDataBase(object sender, IITCMappingErrorProviderArgs args);

    #endregion
  }




  [Serializable]
  public abstract class AbstractMapStoredProcedureReturnValueProvider : ITCObject, IITCMapStoredProcedureReturnValueProvider
  {
    #region IITCMapStoredProcedureReturnValueProvider membres

    /// <summary>
    /// Both members take the same sender and return-value arguments.
    /// </summary>
    public abstract IxdeNia.Sys.ITCData.Data.GMap.Interfaces.IITCDbDataInfos DbDataInfos(object sender, IITCMappingReturnValueProviderArgs args);

    public abstract object GetReturnValue(object sender, IITCMappingReturnValueProviderArgs args);

    #endregion
  }
}
