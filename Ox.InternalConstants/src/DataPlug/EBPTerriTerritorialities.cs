/*
 * Lazily builds and serves a lookup from fixed territoriality GUID strings to display names read
 * from SR. The first read of Territorialitylist finds the backing field null and calls
 * InitEBPTerriTerritorialities, which fills the dictionary from the eight _Territoriality_*
 * fields; later reads return that same dictionary.
 */
using Ox.InternalConstants.Resources;

using System.Collections.Generic;

namespace Ox.InternalConstants.DataPlug
{
    internal static class EBPTerriTerritorialities
    {
        #region Propriétés

        public static Dictionary<string, string> Territorialitylist
        {
            get
            {
                // Null is the only sign that the list has not been built, so assigning null to the
                // public backing field makes the next read rebuild it.
                if (_Territorialitylist == null)
                {
                    InitEBPTerriTerritorialities();
                }

                return _Territorialitylist;
            }
        }

        #endregion

        #region Membres

        public static Dictionary<string, string> _Territorialitylist = null;
        public static string _Territoriality_France = "F35AD689-16FD-4F6F-A8C6-FAF76E63810D";
        public static string _Territoriality_Corsica = "3AF0F93F-0262-4C00-9C3A-6B749194439A";
        public static string _Territoriality_Monaco = "89992411-A1BE-4999-B3FA-8F1323280864";
        public static string _Territoriality_DOM = "D87A1FB8-9F83-4C8F-8818-9CC30B0EF8E3";
        public static string _Territoriality_EU = "FD67BE62-E441-489D-B02F-067D54DCE010";
        public static string _Territoriality_ImportExport = "0A7F3504-FD27-451E-B30D-D7ABC66D0F25";
        public static string _Territoriality_OutOfFrance = "44926297-534B-4B7D-9DE2-48BCF569C331";
        public static string _Territoriality_ExcludedFromVAT = "295E7F7A-C159-4AAA-B634-1620AA1B146E";

        #endregion

        #region Méthodes

        /// <summary>
        /// Each call replaces the list with a new dictionary, so its keys are the _Territoriality_*
        /// values at the moment of the call; changing one of those fields later does not alter a
        /// list already built.
        /// </summary>
        public static void InitEBPTerriTerritorialities()
        {
            _Territorialitylist = new Dictionary<string, string>();
            // Add throws if two fields hold the same string, so each territoriality key must stay
            // distinct.
            _Territorialitylist.Add(_Territoriality_France, SR.Territoriality_France);
            _Territorialitylist.Add(_Territoriality_Corsica, SR.Territoriality_Corsica);
            _Territorialitylist.Add(_Territoriality_Monaco, SR.Territoriality_Monaco);
            _Territorialitylist.Add(_Territoriality_DOM, SR.Territoriality_DOM);
            _Territorialitylist.Add(_Territoriality_EU, SR.Territoriality_EU);
            _Territorialitylist.Add(_Territoriality_ImportExport, SR.Territoriality_ImportExport);
            _Territorialitylist.Add(_Territoriality_OutOfFrance, SR.Territoriality_OutOfFrance);
            _Territorialitylist.Add(_Territoriality_ExcludedFromVAT, SR.Territoriality_ExcludedFromVAT);
        }

        #endregion
    }
}
