namespace Ox.DataPlug.Application.DataSet {

    /// <summary>
    /// Commands of the table adapters on the local database, through its driver.
    /// </summary>
    internal static class LocalTableAdapter {

        /// <summary>
        /// A text command on the connection, with a parameter a name: "@X" takes column X of the
        /// row, "@Original_X" its original value.
        /// </summary>
        internal static global::System.Data.Common.DbCommand NewCommand(global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver manager, global::System.Data.Common.DbConnection connection, string commandText, string[] parameters) {
            global::System.Data.Common.DbCommand command = ((global::System.Data.Common.DbCommand)(manager.Driver.NewCommand()));
            command.Connection = connection;
            command.CommandText = commandText;
            command.CommandType = global::System.Data.CommandType.Text;
            foreach (string name in parameters) {
                global::System.Data.IDbDataParameter parameter = manager.Driver.NewParameter();
                parameter.ParameterName = "@" + name;
                parameter.SourceColumn = name.StartsWith("Original_") ? name.Substring(9) : name;
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
