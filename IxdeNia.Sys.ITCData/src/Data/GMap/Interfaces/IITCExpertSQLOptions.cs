/*
 * ExpertSQL options a map class exposes: which key constraints to add, field-building flags, and
 * switches for insert, select and update commands.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    public interface IITCExpertSQLOptions
    {
        IxdeNia.Sys.ITCData.Data.GMap.Interfaces.AddingConstraintsFields ConstraintsFields { get; }

        IxdeNia.Sys.ITCData.Data.GMap.Interfaces.GetSQLFielsdOption BuildSqlOptions { get; }

        bool EnableInsertCommand { get; }

        bool EnableSelectCommand { get; }

        bool EnableUpdateCommand { get; }
    }
}
