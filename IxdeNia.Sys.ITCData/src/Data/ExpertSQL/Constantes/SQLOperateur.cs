/*
 * Logical connectors for conditions; AND is 0 and therefore the default value.
 */
namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes
{
    public enum SQLOperateur
    {
        AND = 0,
        OR = 1,
    }
}
