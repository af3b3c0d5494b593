/*
 * Lists the keys for country state rows.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class CountryStatesFieldsName
    {
        public const String CountryID = "CountryID";
        public const String Code = "Code";
        /// <summary>
        /// The state name appears under two keys, StateNameL0 and StateName, and the code under
        /// Code and StateCode; the country likewise has a CountryID key and a CountryISOCode key.
        /// </summary>
        public const String StateNameL0 = "StateNameL0";
        public const String Name = "Name";
        public const String CountryISOCode = "CountryISOCode";
        public const String StateCode = "StateCode";
        public const String StateName = "StateName";                                                                                    
    }                           
}
