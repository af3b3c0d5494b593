using System;
using System.Net;
using System.Data.Common;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Ressources;

using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.ModelException
{
  /// <summary>
  /// Aide sur les exceptions.
  /// </summary>
  public static class OxErrorHelper
  {
    #region Members

    /// <summary>
    /// Environnement SandBoxLocal.
    /// </summary>
    public const ExceptionMemberToString cst_SandboxLocal_ExceptionMemberToString
      = ( ExceptionMemberToString )4529;

    /// <summary>
    /// Environnement Production.
    /// </summary>
    public const ExceptionMemberToString cst_Production_ExceptionMemberToString
      = ( ExceptionMemberToString )4176;

    private static ExceptionMemberToString _ExceptionMemberToString;
    #endregion

    #region Static members, types

    static OxErrorHelper()
    {
      // The format is fixed once when the type is first used; later changes go only through
      // ChangeEnvironment.
      OxErrorHelper._ExceptionMemberToString = OxErrorHelper.init();
    }
    #endregion

    #region Properties

    /// <summary>
    /// Format de l'exception.
    /// </summary>
    public static ExceptionMemberToString ExceptionMemberToString
    {
      get
      {
        return OxErrorHelper._ExceptionMemberToString;
      }
    }

    #endregion

    #region Methods

    private static ExceptionMemberToString init()
    {
      // The default format is the production set of exception members, not the sandbox one.
      return OxErrorHelper.cst_Production_ExceptionMemberToString;
    }
    /// <summary>
    /// Change le format de l'exception.
    /// </summary>
    /// <param name="value">
    /// Format de l'exception.
    /// </param>
    public static void ChangeEnvironment( ExceptionMemberToString value )
    {
      // The lock serialises writers only; readers take the field without locking, so a reader may
      // see the value from just before a change.
      lock ( typeof( OxErrorHelper ) )
      {
        OxErrorHelper._ExceptionMemberToString = value;
      }
    }

    /// <summary>
    /// Converti une exception en texte.
    /// </summary>
    /// <param name="error">
    /// L'exception.
    /// </param>
    /// <param name="findInnerException">
    /// Indique si on doit rechercher l'exception liée à errHelper.
    /// </param>
    /// <returns>
    /// Texte lisible de l'exception.
    /// </returns>
    public static string ExceptionToString( Exception error, Boolean findInnerException )
    {
      return OxErrorHelper.ExceptionToString( error, OxErrorHelper._ExceptionMemberToString, findInnerException );
    }

    /// <summary>
    /// Converti une exception en texte.
    /// </summary>
    /// <param name="error">
    /// L'exception.
    /// </param>
    /// <param name="memberToString">
    /// Composants de l'exception a convertir en chaine de caractères.
    /// </param>
    /// <param name="findInnerException">
    /// Indique si on doit rechercher l'exception liée à errHelper.
    /// </param>
    /// <returns>
    /// Texte lisible de l'exception.
    /// </returns>
    public static string ExceptionToString( Exception error, ExceptionMemberToString memberToString,
                                            Boolean findInnerException )
    {
      // When findInnerException is set, the exception that is converted is the one found among the
      // internal types, not the one passed in.
      return ErreursUtils.ExceptionToString( findInnerException
                                               ? ErreursUtils.FindInnerException( error, error,
                                                                                  OxErrorHelper.InternalTypeExection )
                                               : error, memberToString );
    }

    #region InternalTypeExection

    /// <summary>
    /// The chain search looks for these types: database, framework and ITC exceptions. Adding a
    /// type here changes which exception every helper reports.
    /// </summary>
    private static Type[] _InternalTypeExection = new System.Type[] {
                                                                      typeof( DbException ), typeof( OxException ),
                                                                      typeof( ITCException )
                                                                    };

    /// <summary>
    /// Contient la liste des exceptions internes.
    /// </summary>
    public static Type[] InternalTypeExection
    {
      get
      {
        return OxErrorHelper._InternalTypeExection;
      }
    }
    #endregion

    #region FindInnerException

    /// <summary>
    /// Recherche l'exception responsable d'une l'exception (optimisé pour les exceptions de providers
    /// et des appels générique).
    /// </summary>
    /// <param name="error">
    /// L'exception a inspecter pour trouver l'exception responsable.
    /// </param>
    /// <returns>
    /// Retourne l'exception qui se trouve à l'intérieur de l'exception courante ou
    /// l'exception courante.
    /// </returns>
    public static Exception FindInnerException( Exception error )
    {
      return ErreursUtils.FindInnerException( error, error, OxErrorHelper.InternalTypeExection );
    }

    #endregion

    #region GetMessageException

    /// <summary>
    /// Retourne le libellé de l'exception conservée par l'erreur métier.
    /// </summary>
    /// <param name="error">
    /// L'exception de l'erreur métier.
    /// </param>
    /// <param name="findInnerException">
    /// Indique si on doit rechercher l'exception liée à errHelper.
    /// </param>
    /// <returns>
    /// Retourne le libellé de l'exception conservée par l'erreur métier.
    /// </returns>
    public static string GetMessageException( Exception error, Boolean findInnerException )
    {
      // Null error is not checked here; reading Message on it would throw.
      return ( findInnerException ?
        ErreursUtils.FindInnerException( error, error, OxErrorHelper.InternalTypeExection ) : error ).Message;
    }

    /// <summary>
    /// Retourne le libellé de l'exception conservée par l'erreur métier.
    /// </summary>
    /// <param name="error">
    /// L'exception de l'erreur métier.
    /// </param>
    /// <returns>
    /// Retourne le libellé de l'exception conservée par l'erreur métier.
    /// </returns>
    public static string GetMessageException( Exception error )
    {
      return OxErrorHelper.GetMessageException( error, true );
    }
    #endregion

    #region GetResultError

    /// <summary>
    /// Calcule le résultat / l'exception a transmettre au client.
    /// </summary>
    /// <param name="errorMessage">
    /// Le libellé de l'exception.
    /// </param>
    /// <param name="error">
    /// L'exception produite.
    /// </param>
    /// <param name="findInnerException">
    /// Indique si on doit sauvegarder l'exception interne responsable de l'erreur.
    /// </param>
    /// <returns>
    /// Le résultat.
    /// </returns>
    public static IResult GetResultError( string errorMessage, Exception error, Boolean findInnerException )
    {
      // The search uses the two-argument FindInnerException, unlike ExceptionToString, which
      // passes the error twice.
      System.Exception _error = findInnerException ?
        ErreursUtils.FindInnerException( error, OxErrorHelper.InternalTypeExection ) : error;

      // Every result built here carries the HTTP 500 code, whatever the exception.
      return new ResultService( ( int )HttpStatusCode.InternalServerError, errorMessage, _error );
    }

    /// <summary>
    /// Calcule le résultat / l'exception a transmettre au client.
    /// </summary>
    /// <param name="error">
    /// L'exception produite.
    /// </param>
    /// <param name="findInnerException">
    /// Indique si on doit sauvegarder l'exception interne responsable de l'erreur.
    /// </param>
    /// <returns>
    /// Le résultat.
    /// </returns>
    public static IDataResult<T> GetDataResultError<T>( Exception error, Boolean findInnerException )
    {
      System.Exception _error = findInnerException ?
        ErreursUtils.FindInnerException( error, OxErrorHelper.InternalTypeExection ) : error;

      // The message comes from the outer error, while the stored exception may be the inner one,
      // so text and exception can differ.
      return new DataResultService<T>( default( T ), ( int )HttpStatusCode.InternalServerError,
                                      OxErrorHelper.GetMessageException(error, false), _error );
    }

    /// <summary>
    /// Calcule le résultat / l'exception a transmettre au client.
    /// </summary>
    /// <param name="errorMessage">
    /// Le libellé de l'exception.
    /// </param>
    /// <param name="error">
    /// L'exception produite.
    /// </param>
    /// <param name="findInnerException">
    /// Indique si on doit sauvegarder l'exception interne responsable de l'erreur.
    /// </param>
    /// <returns>
    /// Le résultat.
    /// </returns>
    public static IDataResult<T> GetDataResultError<T>( string errorMessage, Exception error, Boolean findInnerException )
    {
      System.Exception _error = findInnerException ?
        ErreursUtils.FindInnerException( error, OxErrorHelper.InternalTypeExection ) : error;

      return new DataResultService<T>( default( T ), ( int )HttpStatusCode.InternalServerError, errorMessage, _error );
    }

    /// <summary>
    /// Calcule le résultat / l'exception a transmettre au client.
    /// </summary>
    /// <param name="errorMessage">
    /// Le libellé de l'exception.
    /// </param>
    /// <param name="error">
    /// L'exception produite.
    /// </param>
    /// <returns>
    /// Le résultat.
    /// </returns>
    public static IResult GetResultError( string errorMessage, Exception error )
    {
      return OxErrorHelper.GetResultError( errorMessage, error, true );
    }

    /// <summary>
    /// Calcule le résultat / l'exception a transmettre au client.
    /// </summary>
    /// <param name="errorMessage">
    /// Le libellé de l'exception.
    /// </param>
    /// <param name="error">
    /// L'exception produite.
    /// </param>
    /// <returns>
    /// Le résultat.
    /// </returns>
    public static IDataResult<T> GetDataResultError<T>( string errorMessage, Exception error )
    {
      return OxErrorHelper.GetDataResultError<T>( errorMessage, error, true );
    }

    /// <summary>
    /// Calcule le résultat / l'exception a transmettre au client.
    /// </summary>
    /// <param name="defError">
    /// La définition de l'erreur.
    /// </param>
    /// <returns>
    /// Le résultat.
    /// </returns>
    public static IDataResult<T> GetDataResultError<T>( IITCDefinitionError defError )
    {
      // Definitions built by this class already hold a chosen inner exception, so no second search
      // is made; other definitions are searched from their Error.
      if( defError is _OxDefinitionError )
      {
        return OxErrorHelper.GetDataResultError<T>( defError.ErrorMessage, defError.InnerException, false );
      }
      else
      {
        Exception error = OxErrorHelper.FindInnerException( defError.Error );

        // The message of the found exception is used as the client message.
        return OxErrorHelper.GetDataResultError<T>( error.Message, error, false );
      }
    }

    /// <summary>
    /// Calcule le résultat / l'exception a transmettre au client.
    /// </summary>
    /// <param name="defError">
    /// La définition de l'erreur.
    /// </param>
    /// <returns>
    /// Le résultat.
    /// </returns>
    public static IResult GetResultError( IITCDefinitionError defError )
    {
      if( defError is _OxDefinitionError )
      {
        return OxErrorHelper.GetResultError( defError.ErrorMessage, defError.InnerException, false );
      }
      else
      {
        Exception error = OxErrorHelper.FindInnerException( defError.Error );

        return OxErrorHelper.GetResultError( error.Message, error, false );
      }
    }
    #endregion

    #region GetDefinitionError

    /// <summary>
    /// Retourne la définition de l'erreur associée à l'exception. 
    /// </summary>
    /// <param name="errorMessage">
    /// Le libellé de l'exception.
    /// </param>
    /// <param name="error">
    /// L'exception produite.
    /// </param>
    /// <param name="findInnerException">
    /// Indique si on doit sauvegarder l'exception interne responsable de l'erreur.
    /// </param>
    /// <returns>
    /// La définition de l'erreur.
    /// </returns>
    public static IITCDefinitionError GetDefinitionError( string errorMessage, Exception error,
                                                          Boolean findInnerException )
    {
      System.Exception _error = findInnerException
                                  ? ErreursUtils.FindInnerException( error, OxErrorHelper.InternalTypeExection ) : error;

      // The outer error goes to the base, the found exception is kept as inner, and its text is
      // made without searching again.
      return new _OxDefinitionError( error, _error, OxErrorHelper.ExceptionToString( _error, false ), errorMessage );
    }

    /// <summary>
    /// Retourne la définition de l'erreur associée à l'exception. 
    /// </summary>
    /// <param name="result">
    /// Le résultat.
    /// </param>
    /// <returns>
    /// La définition de l'erreur.
    /// </returns>
    public static IITCDefinitionError GetDefinitionError( IResult result )
    {
      // The result must hold an exception, otherwise no definition can be built from it.
      if( result == null )
      {
        throw new OxArgumentNullException( "result" );
      }

      if( result.Error == null )
      {
        throw new OxArgumentException( "result not Exception" );
      }

      return new _OxDefinitionError( result );
    }
    #endregion

    #region WrapException

    private static OxWrapException WrapInnerException( Exception error )
    {
      if( error != null )
      {
        // Recurses along InnerException, wrapping each level, so the wrapped chain has the same
        // depth as the original; a null inner ends it.
        return new OxWrapException( error, OxErrorHelper.WrapInnerException( error.InnerException ) );
      }
      return null;
    }

    /// <summary>
    /// Wrap une exception dans un exception sérialisable.
    /// </summary>
    /// <param name="error">
    /// L'erreur à sérialiser.
    /// </param>
    /// <param name="includeInner">
    /// Inclure l'exception interne.
    /// </param>
    /// <returns>
    /// L'exception sérialisable.
    /// </returns>
    public static OxWrapException WrapExceptionToSerialize( Exception error, Boolean includeInner )
    {
      if( error == null )
      {
        throw new OxArgumentNullException( "error" );
      }

      if( includeInner )
      {
        return OxErrorHelper.WrapInnerException( error );
      }

      // Without includeInner only the top exception is wrapped.
      return new OxWrapException( error );
    }
    #endregion
    #endregion

    /// <summary>
    /// Implémentation de <see cref='IITCDefinitionError'/>.
    /// </summary>
    [Serializable]
    sealed class _OxDefinitionError : AbstractDefinitionError
    {
      private System.Exception _InnerException;
      private string _DetailException;
      private string _ErrorMessage;
      private int code;

      public _OxDefinitionError( IResult result )
        : base( result.Error )
      {
        _InnerException = result.Error;
        _ErrorMessage = result.ErrorDetails;
        _DetailException = result.DetailsException;
        // Definitions from a result keep its status code; those built from an exception use code
        // 0.
        this.code = result.StatusCode;
      }

      public _OxDefinitionError( Exception error, Exception innerException, string detailException,
                                 string errorMessage )
        : base( error )
      {
        _InnerException = innerException;
        _ErrorMessage = errorMessage;
        _DetailException = detailException;
        this.code = 0;
      }
      public override Exception InnerException
      {
        get
        {
          return _InnerException;
        }
      }

      public override int Code
      {
        get
        {
          return this.code;
        }
      }

      public override string DetailException
      {
        get
        {
          return _DetailException;
        }
      }

      public override string ErrorMessage
      {
        get
        {
          return _ErrorMessage;
        }
      }
    }
  }
}
