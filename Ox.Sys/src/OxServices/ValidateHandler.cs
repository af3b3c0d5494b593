/*
 * Generic callback receiving an entity and its validation result object.
 */
namespace Ox.Sys.OxServices
{
    public delegate void ValidateHandler<Entity, ResultService>(Entity entity, ResultService result);
}
