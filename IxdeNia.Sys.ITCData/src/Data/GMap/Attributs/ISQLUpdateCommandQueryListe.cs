namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

    /// <summary>
    /// Extends the ISQLCommandQueryListe to support added constraints to a specific query : update
    /// </summary>
    public interface ISQLUpdateCommandQueryListe : ISQLCommandQueryListe
    {
        /// <summary>
        /// Indicate whether a update constraint is applied to the query
        /// </summary>
        /// <param name="fieldName">Name of the constraint: field or property in the instance class</param>
        /// <returns>true if the update constraint is applied to the query, otherwise false...</returns>
        bool ContainsUpdateMapField(string fieldName);
        /// <summary>
        /// List of constraints applied to the update queries
        /// </summary>
        IITCMapChamp[] UpdateMapFields { get; }
    }
}
