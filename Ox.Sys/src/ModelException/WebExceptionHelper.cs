using System.Net;
using System.Net.Sockets;
using System.Globalization;

using Ox.Sys.OxServices.Ressources;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.ModelException
{
  /// <summary>
  /// Aide sur les exceptions de type <see cref="System.Net.WebException"/>.
  /// </summary>
  public sealed class WebExceptionHelper
  {
    private const string cst_Format_WebException = "WebException_{0}";
    private const string cst_Format_SocketException = "SocketException_{0}";

    /// <summary>
    /// Retourne la description de l'exception passée.
    /// </summary>
    /// <param name="error">
    /// L'exception a traiter.
    /// </param>
    /// <returns>
    /// Retourne la description de l'exception passée.
    /// </returns>
    #region GetWebException

    public static string GetWebException( WebException error )
    {
      // The status name is turned into a resource key, e.g. a status named Timeout gives
      // "WebException_Timeout".
      string state = EnumUtils.EnumToString<WebExceptionStatus>( error.Status, FormatStringEnum.G, false );
      if( !STRUtils.IsNullOrEmpty( state ) )
      {
        state = STRUtils.Format( CultureInfo.InvariantCulture, cst_Format_WebException, state );
        // The text is looked up in the current UI culture; the key itself is built with the
        // invariant culture.
        return RessourceUtils.GetString( SR.ResourceManager, state, CultureInfo.CurrentCulture );
      }
      // An empty status name falls back to the generic unknown-error text.
      return SR.WebException_UnknownError;
    }
    #endregion

    /// <summary>
    /// Retourne la description de l'exception passée.
    /// </summary>
    /// <param name="error">
    /// L'exception a traiter.
    /// </param>
    /// <returns>
    /// Retourne la description de l'exception passée.
    /// </returns>
    #region GetSocketException

    public static string GetSocketException( SocketException error )
    {
      // Same key scheme with the socket error name, e.g. "SocketException_{name}".
      string state = EnumUtils.EnumToString<SocketError>( error.SocketErrorCode, FormatStringEnum.G, false );
      if( !STRUtils.IsNullOrEmpty( state ) )
      {
        state = STRUtils.Format( CultureInfo.InvariantCulture, cst_Format_SocketException, state );
        return RessourceUtils.GetString( SR.ResourceManager, state, CultureInfo.CurrentCulture );
      }
      return SR.SocketException_SocketError;
    }
    #endregion
  }
}
