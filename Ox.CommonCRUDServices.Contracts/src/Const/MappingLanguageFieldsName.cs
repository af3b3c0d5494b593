/*
 * Names the Name and ExternalID keys that pair a language with an external ID.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class MappingLanguageFieldsName
    {
        public const String Name = "Name";
        public const String ExternalID = "ExternalID";
    }
}
