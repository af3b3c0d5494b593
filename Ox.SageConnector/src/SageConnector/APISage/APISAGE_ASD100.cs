using ASD100Lib;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System;

namespace Ox.SageConnector.APISage
{
  /// <summary>
  /// Sage Api via asd100.dll COM version win 32
  /// </summary>
  static class APISAGE_ASD100
  {
    #region Interface ISageAPI

    /// <summary>
    /// Génération d'un numéro de pièce potientel pour un document
    /// </summary>
    /// <param name="DO_Type">Type de document </param>
    /// <param name="DO_Souche">Souche de pièce</param>
    /// <returns></returns>
    public static IDataResult<string> DocNouvPiece(short DO_Type, short DO_Souche)
    {
      // A new Cial COM object is created for each call and released in finally, so no instance
      // outlives the call, including on the error paths.
      Cial Cial = new Cial();
      try
      {
        string NumPiece = Cial.get_DocNouvPiece(DO_Type, DO_Souche);
        // The COM call does not throw on failure but sets Erreur; any nonzero code is returned as
        // a 500 result that still carries the returned piece number.
        if (Cial.Erreur != 0)
        {// Echec, retourner l'erreur
          return new DataResultService<string>(NumPiece, 500, "Code erreur : " + Cial.Erreur.ToString());
        }
        return new DataResultService<string>(NumPiece);
      }
      catch (Exception ex)
      {// Echec, retourner l'erreur
        return new DataResultService<string>(null, 500, ex.Message, ex);
      }
      finally
      {
        ComUtils.ReleaseComObject<ASD100Lib.Cial>(ref Cial, true);
      }
    }

    /// <summary>
    /// Récupération du total TTC d'une pièce
    /// </summary>
    /// <param name="DO_Type">Type de document </param>
    /// <param name="DO_Piece">Clé du document</param>
    /// <returns></returns>
    public static IDataResult<double> DocTotalTTC(short DO_Type, string DO_Piece)
    {
      Cial Cial = new Cial();
      try
      {
        // The TTC total is checked the same way: a nonzero Erreur gives a 500 result holding the
        // value returned, and an exception gives 0.
        double NumPiece = Cial.get_DocTotalTTC(DO_Type, DO_Piece);
        if (Cial.Erreur != 0)
        {// Echec
          return new DataResultService<double>(NumPiece, 500, "Code Erreur : " + Cial.Erreur.ToString());
        }
        return new DataResultService<double>(NumPiece);
      }
      catch (Exception ex)
      {// Echec complet
        return new DataResultService<double>(0, 500, ex.Message, ex);
      }
      finally
      {
        ComUtils.ReleaseComObject<ASD100Lib.Cial>(ref Cial, true);
      }
    }

    #endregion
  }
}
