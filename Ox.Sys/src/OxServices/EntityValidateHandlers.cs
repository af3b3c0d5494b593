using System.Collections.Generic;

namespace Ox.Sys.OxServices
{
    /// <summary>
    /// Validation rules of an entity, each writing into a <see cref="ResultService"/>.
    /// </summary>
    public class EntityValidateHandlers<Entity> : AbstractValidateHandlers<Entity, ResultService>
    {
        public EntityValidateHandlers()
            : base()
        {
        }

        public EntityValidateHandlers(IEnumerable<ValidateHandler<Entity, ResultService>> collection)
            : base(collection)
        {
        }

        public EntityValidateHandlers(int capacity)
            : base(capacity)
        {
        }
    }
}
