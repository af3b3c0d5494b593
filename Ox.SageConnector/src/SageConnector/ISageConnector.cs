using OxConnectorEntity;
using Ox.Sys.OxServices.Contracts;
using System.Data;

namespace Ox.SageConnector
{

  /// <summary>
  /// Sage .NET connector interface
  /// </summary>
  public interface ISageConnector : IDataConnector
  {
    /// <summary>
    /// Préparation d'une nouvelle facture dans sage
    /// </summary>
    /// <param name="DO_Type">Type de document</param>
    /// <param name="DO_Souche">Souche</param>
    /// <returns>Retourne un numéro de pièce disponible</returns>
    IDataResult<string> DocNouvPiece(short DO_Type, short DO_Souche);

    /// <summary>
    /// Connaitre le Total TTC d'une pièce (facture, devis, etc)
    /// </summary>
    /// <param name="DO_Type"></param>
    /// <param name="DO_Piece"></param>
    /// <returns></returns>
    IDataResult<double> DocTotalTTC(short DO_Type, string DO_Piece);

    /// <summary>
    /// Clone a DataTable and sort its content based on parameter order
    /// sortBy be a sort field like "toto desc"
    /// </summary>
    /// <param name="source"></param>
    /// <param name="sortBy"></param>
    /// <returns></returns>
    DataTable CloneAndSort(DataTable source, string sortBy);
  }
}
