/*
 * Helpers that flatten an entity description into its leaf members, optionally filter them through
 * a provider declared on the connector type, and build default column maps from a DataTable.
 * GetFilterAllMembersEntity relies on the recursive walk in AllMembersEntity, while
 * GetDefMapSourceDestination calls NewMapSourceDestination for each column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Utils;

namespace OxConnectorEntity.Helpers
{
    static class SchemaEntityHelper
    {
        # region Methodes Statiques

        /// <summary>
        /// Depth-first walk that collects leaf members: a member typed as an entity or an array of
        /// entities is replaced by that entity's own members, while primitive arrays and other
        /// members are added as they are. For an Order with Id, Customer { Name, City }, Tags as a
        /// string array and Lines as an array of Line { Qty }, the list becomes Id, Name, City,
        /// Tags, Qty.
        /// </summary>
        private static void AllMembersEntity(List<IDescriptionMemberEntity> out_MemnbersEntity,
            IDescriptionEntity descriptionEntity)
        {
            foreach (IDescriptionMemberEntity descriptionMemberEntity in descriptionEntity)
            {
                if (descriptionMemberEntity.DescriptionType.IsEntity)
                    AllMembersEntity(out_MemnbersEntity, (IDescriptionEntity)descriptionMemberEntity.DescriptionType);
                else if (descriptionMemberEntity.DescriptionType.IsArray)
                {
                    if (descriptionMemberEntity.DescriptionType.ElementDescriptionType.IsEntity)
                    {
                        AllMembersEntity(out_MemnbersEntity, (IDescriptionEntity)descriptionMemberEntity.DescriptionType.ElementDescriptionType);
                    }
                    else
                    { // tableau (types primitif)
                        out_MemnbersEntity.Add(descriptionMemberEntity);
                    }
                }
                else
                { // types init
                    out_MemnbersEntity.Add(descriptionMemberEntity);
                }
            }
        }

        internal static IDescriptionMemberEntity[] GetFilterAllMembersEntity(ISchemaEntity schemaEntity, IDescriptionEntity descriptionEntity)
        {
            // A FilterMemberEntityProviderAttribute on the schema's connector type names the
            // filter class, which Activator creates with its public parameterless constructor.
            // Without the attribute every member is kept.
            Rules.FilterMemberEntityProviderAttribute FilterMemberEntityProvider
                = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple
                <Rules.FilterMemberEntityProviderAttribute, Type>(schemaEntity.InformationsConnector.TypeOfConnector);
            IFilterMemberEntityProvider filterMemberEntity = null;
            if (FilterMemberEntityProvider != null)
                filterMemberEntity = (IFilterMemberEntityProvider)Activator.CreateInstance(FilterMemberEntityProvider.TypeOfManufacturedInstance);
            try
            {
                var initFilterList = AllMemnbersEntity(descriptionEntity);
                List<IDescriptionMemberEntity> filterList
                    = new List<IDescriptionMemberEntity>(initFilterList.Length);
                foreach (var item in initFilterList)
                {
                    // A member is kept when there is no filter, or when Browsable returns true for
                    // it in this schema.
                    if (filterMemberEntity == null || filterMemberEntity.Browsable(schemaEntity, item))
                        filterList.Add(item);
                }
                return filterList.ToArray();
            }
            finally
            {
                // The filter is released in finally, even when Browsable throws; FreeObject
                // receives null when no attribute was found.
                ClassUtils.FreeObject(filterMemberEntity);
            }
        }

        /// <summary>
        /// Unlike the recursive walk, this returns only the descriptions of direct members typed as
        /// an entity, skipping arrays of entities and deeper levels.
        /// </summary>
        internal static IDescriptionEntity[] AllMembersEntity(IDescriptionEntity descriptionEntity)
        {
            List<IDescriptionEntity> membersEntity = new List<IDescriptionEntity>();
            foreach (IDescriptionMemberEntity descriptionMemberEntity in descriptionEntity)
            {
                if (descriptionMemberEntity.DescriptionType.IsEntity)
                    membersEntity.Add((IDescriptionEntity)descriptionMemberEntity.DescriptionType);
            }
            return membersEntity.ToArray();
        }

        internal static IDescriptionMemberEntity[] AllMemnbersEntity(IDescriptionEntity descriptionEntity)
        {
            List<IDescriptionMemberEntity> membersEntity = new List<IDescriptionMemberEntity>();
            AllMembersEntity(membersEntity, descriptionEntity);
            return membersEntity.ToArray();
        }

        /// <summary>
        /// The column name is cleaned with STRUtils.CleanString and written back to the DataColumn,
        /// so the caller's table is renamed too; only ColumnNameSource is set on the map.
        /// </summary>
        internal static IMapColumn NewMapSourceDestination(DataColumn col)
        {
            MapColumn column = new MapColumn();
            string name = STRUtils.CleanString(col.ColumnName);
            col.ColumnName = name;
            column.ColumnNameSource = name;
            return column;
        }

        /// <remarks>mapping strict</remarks>
        internal static List<IMapColumn> GetDefMapSourceDestination(DataTable importDataTable)
        {
            // Builds one map per column, in column order, renaming each column as it goes. A null
            // table, or one without columns, throws OxTechnicalException without a message.
            if (importDataTable != null)
            {
                if (importDataTable.Columns.Count > 0)
                {
                    List<IMapColumn> columnMaps = new List<IMapColumn>(importDataTable.Columns.Count);
                    foreach (DataColumn column in importDataTable.Columns)
                    {
                        columnMaps.Add(NewMapSourceDestination(column));
                    }
                    return columnMaps;
                }
                throw new OxTechnicalException();
            }
            throw new OxTechnicalException();
        }

        #endregion
    }
}
