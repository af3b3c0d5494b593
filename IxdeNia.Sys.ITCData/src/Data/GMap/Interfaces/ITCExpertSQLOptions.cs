/*
 * Holds the SQL generation options for a database expert. The internal constructor sets them once
 * and no setter exists, so code outside the assembly can read them but can neither create an
 * instance nor change the values. By default only select commands are enabled, all constraint
 * fields are requested, and SQL is built with MapField and AllFieldsInstanceNull.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    /// <summary>
    /// C'est une classes qui gère les options d'expert BD sur la base de données
    /// </summary>
    /// <remarks>Cette interface ne doit avoir le droit qu'à une seule classe</remarks>
    public sealed class ITCExpertSQLOptions : ITCObject, Interfaces.IITCExpertSQLOptions
    {

        #region Propriétés
        private AddingConstraintsFields _ConstraintsFields;
        public AddingConstraintsFields ConstraintsFields
        {
            get { return this._ConstraintsFields; }
        }

        private GetSQLFielsdOption _BuildSqlOptions;
        public GetSQLFielsdOption BuildSqlOptions
        {
            get { return this._BuildSqlOptions; }
        }

        private bool _EnableSelectCommand = true;
        public bool EnableSelectCommand
        {
            get { return this._EnableSelectCommand; }
        }

        private bool _EnableUpdateCommand;
        public bool EnableUpdateCommand
        {
            get { return this._EnableUpdateCommand; }
        }


        private bool _EnableInsertCommand;
        public bool EnableInsertCommand
        {
            get { return this._EnableInsertCommand; }
        }
        #endregion




        #region Constructeurs
        internal ITCExpertSQLOptions()
        {
            // The two flags are combined with bitwise OR, so BuildSqlOptions carries both at once.
            this._BuildSqlOptions = GetSQLFielsdOption.MapField |
                                    GetSQLFielsdOption.AllFieldsInstanceNull;

            this._ConstraintsFields = AddingConstraintsFields.All;

            this._EnableSelectCommand = true;
            // Update and insert start disabled, and because the class has no setters they stay
            // that way for the life of the instance.
            this._EnableUpdateCommand = false;
            this._EnableInsertCommand = false;

        }
        #endregion

    }
}
