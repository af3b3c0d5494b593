/*
 * Names the Name and ExternalID keys that pair a payment method with an external ID.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class MappingPaymentMethodFieldsName
    {
        public const String Name = "Name";
        public const String ExternalID = "ExternalID";
    }
}
