/*
 * Carries the arguments handed to a data-row proxy callback for one column: the mapping callback
 * context, the column name and, when a schema member backs that column, the member's description.
 * Each of the two constructors sets up one case. The column-name constructor leaves the member
 * description null. The member constructor stores the member and takes the column name from its
 * identifier. PropertyIgnored tells a receiver which case it holds, and IgnoreDBNull and
 * DefaultValue are the only members it can change.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity.CallBack
{
    internal sealed class CallBackDataRowProxyArgs : OxObject, ICallBackDataRowProxyArgs
    {
        /// <summary>
        /// Stays null until a caller assigns DefaultValue.
        /// </summary>
        private object _DefaultValue;
        private IMapEntityCallBackArgs _Context;
        /// <summary>
        /// Null only for instances built from a bare column name; PropertyIgnored is derived from
        /// this field.
        /// </summary>
        private IDescriptionMemberEntity _DescriptionMemberEntity;
        public IMapEntityCallBackArgs Context
        {
            get
            {
                return this._Context;
            }
        }
        public bool IgnoreDBNull
        {
            get
            {
                return this._IgnoreDBNull;
            }
            set
            {
                this._IgnoreDBNull = value;
            }
        }
        public object DefaultValue
        {
            get
            {
                return this._DefaultValue;
            }
            set
            {
                this._DefaultValue = value;
            }
        }
        public IDescriptionMemberEntity DescriptionMemberEntity
        {
            get
            {
                return this._DescriptionMemberEntity;
            }
        }
        /// <summary>
        /// Starts true, so IgnoreDBNull reads true until a caller sets it to false.
        /// </summary>
        private bool _IgnoreDBNull = true;
        public CallBackDataRowProxyArgs(IMapEntityCallBackArgs context, string columnName)
        {
            if(context == null)
            {
                throw new OxArgumentNullException("context");
            }
            // An empty column name is rejected as well as a null one, so ColumnName is never empty
            // for this constructor.
            if(STRUtils.IsNullOrEmpty(columnName))
            {
                throw new OxArgumentNullException("propertyName");
            }
            this._Context = context;
            // The explicit null marks the column as having no backing member, which makes
            // PropertyIgnored return true.
            this._DescriptionMemberEntity = null;
            this.columnName = columnName;
        }
        private string columnName;
        public CallBackDataRowProxyArgs(IMapEntityCallBackArgs context, IDescriptionMemberEntity descriptionMemberEntity)
        {
            if(context == null)
            {
                throw new OxArgumentNullException("context");
            }
            if(descriptionMemberEntity == null)
            {
                throw new OxArgumentNullException("descriptionMemberEntity");
            }
            this._Context = context;
            this._DescriptionMemberEntity = descriptionMemberEntity;
            // The column name comes from the member's Infos.IdentifName, so here ColumnName is the
            // member's identifier rather than a separately supplied name.
            this.columnName = this._DescriptionMemberEntity.Infos.IdentifName;
        }
        public bool PropertyIgnored
        {
            get
            {
                // True only for instances built with the column-name constructor, since the member
                // constructor rejects a null member.
                return this._DescriptionMemberEntity == null;
            }
        }
        public string ColumnName
        {
            get
            {
                return this.columnName;
            }
        }
    }
}
