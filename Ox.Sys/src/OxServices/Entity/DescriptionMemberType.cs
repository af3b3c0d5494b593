/*
 * Member kinds of a description: type, property or field, starting at one.
 */
using System;

namespace Ox.Sys.OxServices.Entity
{
    [Serializable]
    public enum DescriptionMemberType
    {
        TypeInfo = 1,
        Property = 2,
        Field = 3
    }
}
