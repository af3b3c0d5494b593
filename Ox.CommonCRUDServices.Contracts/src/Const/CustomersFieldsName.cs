/*
 * Holds the Email and CustomerID keys for customer records.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class CustomersFieldsName
    {
        public const String Email = "Email";
        public const String CustomerID = "CustomerID";
    }
}
