/*
 * Mutable holder for the mapping options of one field or property: column name, key flags,
 * direction, null handling, visibility and auto key. ControleursMapClasse fills one in for
 * aggregate members and hands it to the map constructors in place of a FieldMappingAttribute. None
 * of the properties validate what they are given.
 */
#region Using Directives


#endregion Using Directives

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    /// <u>Classe</u>
    /// <summary>
    /// Définie des informations supplémentaires qui seront utilisées pendant l'appel de la méthode <see cref="Interfaces.IITCMapChamp"/>
    /// </summary>
    internal sealed class ITCFieldMappingInfos : ITCObject, Interfaces.IITCFieldMappingInfos
    {
        #region Constructors
        public ITCFieldMappingInfos()
            : base()
        { }
        #endregion
        #region IITCFieldMappingInfos Membres

        public bool AutoPK { get;set; }
         
        public bool Browsable { get; set; }
         
        public ITCFieldDirection Direction { get;set; }
      
        public bool IgnoreDBNull { get;  set; }

        public string NomChamp { get;  set; }

        public bool PrimaryKey { get;  set;}
         
        public bool SegmentedKey { get; set; }
        
        #endregion IITCFieldMappingInfos Membres
    }
}
