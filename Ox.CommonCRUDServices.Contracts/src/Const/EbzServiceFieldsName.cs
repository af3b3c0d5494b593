/*
 * Lists the keys for service records.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class EbzServiceFieldsName
    {
        public const String Id = "Id";
        /// <summary>
        /// Name resolves to "EbzServiceCode", not "Name", so lookups through Name read the service
        /// code key.
        /// </summary>
        public const String Name = "EbzServiceCode";
        public const String Published = "Published";
        public const String Visible = "Visible";
    }
}
