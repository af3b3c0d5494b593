namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    /// <summary>
    /// Extends the ISQLCommandQueryListe for a specific query : delete
    /// </summary>
    public interface ISQLDeleteCommandQueryListe : ISQLCommandQueryListe
    {
    }
}
