/*
 * Lists the invoice setting keys: the last counter value, an invoice prefix and an EnableInvoicing
 * key.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class InvoicePropertiesFieldsName
    {
        public const String LastCounterValue = "LastCounterValue";
        public const String InvoicePrefix = "InvoicePrefix";
        public const String EnableInvoicing = "EnableInvoicing";
    }
}
