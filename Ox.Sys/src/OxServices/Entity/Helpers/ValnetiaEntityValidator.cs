/*
 * Entity validation rule. A null entity throws OxServiceException. A negative OxId sets the
 * result's status code to 200 and appends a formatted message naming the entity type and its id. A
 * zero or positive OxId leaves the result untouched.
 */
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.Entity.Helpers
{
    public static class ValnetiaEntityValidator
    {
        #region regles
        public static void ValidateValnetiaId<T>(T valnetiaEntity, ResultService result) where T : IValnetiaEntity
        {
            if (valnetiaEntity != null)
            {
                if (valnetiaEntity.OxId < 0)
                {
                    result.StatusCode = 200;
                    result.AppendLine(string.Format(Ressources.SR.ValidateValnetiaId_InvalidOxId, valnetiaEntity.GetType().Name, valnetiaEntity.OxId));
                }
            }
            else
            {
                throw new OxServiceException(string.Format(Ressources.SR.ValidateValnetiaId_ValnetiaEntityIsNull));
            }
        }
        #endregion regles
    }
}
