/*
 * Carries a single non-nullable UsePackagingOptionalItems flag, so it is always true or false and
 * never unset.
 */
using System.Drawing; using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductPackagingOptionsEntity : IEntity
    {
        bool UsePackagingOptionalItems { get; set; }
    }
}
