/*
 * Hides entity members from schemas using lists stored in a resource manager. For an entity type
 * named Customer, the resource ConnectorFilter_Customer holds identifiers separated by semicolons,
 * such as "Id;Version", and those members become non-browsable. Filtering applies only once RM is
 * assigned. Assigning RM clears the per-type cache, and all cache access locks on the type object.
 */
using System.Resources;
using OxConnectorEntity;
using OxConnectorEntity.Rules;
using System;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Utils;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Ox.ExcelConnector
{
    /// <summary>
    /// Provider de composants.
    /// </summary>
    internal sealed class StaticExcelFilterMemberEntityProvider : AbstractFilterMemberEntityProvider
    {
        #region Members

        /// <summary>
        /// Null until a caller assigns RM; while it is null, Browsable shows every member.
        /// </summary>
        private static ResourceManager _RM = null;
        private static Dictionary<Type, StringCollection> memberEntityFilters = new Dictionary<Type, StringCollection>();

        /// <summary>
        /// Représente le resource manager pour les filtres.
        /// </summary>
        public static ResourceManager RM
        {
            get { return _RM; }
            set
            {
                lock (typeof(StaticExcelFilterMemberEntityProvider))
                {
                    _RM = value;
                    memberEntityFilters.Clear();
                }
            }
        }

        #endregion

        #region Methods

        #region Méthode privées

        /// <summary>
        /// Retourne le nom de la ressource.
        /// </summary>
        /// <param name="descriptionEntity">Entité de description.</param>
        /// <returns>Le nom.</returns>
        private static string GetNameRessourse(IDescriptionEntity descriptionEntity)
        {
            // Only the short type name is used, so types that share a name in different namespaces
            // share one filter resource.
            return STRUtils.Format("ConnectorFilter_{0}", descriptionEntity.TypeOf.Name);
        }

        /// <summary>
        /// Retourne les filtres.
        /// </summary>
        /// <param name="descriptionEntity">Le type.</param>
        /// <returns>La liste.</returns>
        private static StringCollection GetFilters(IDescriptionEntity descriptionEntity)
        {
            lock (typeof(StaticExcelFilterMemberEntityProvider))
            {
                if (!memberEntityFilters.ContainsKey(descriptionEntity.TypeOf))
                {
                    var val = RM.GetString(GetNameRessourse(descriptionEntity));

                    if (!STRUtils.IsNullOrEmpty(val))
                    {
                        var tab = STRUtils.StringToArrayString(val, ";");

                        // A non-empty list is built anew on each call and returned without being
                        // stored in memberEntityFilters.
                        var strColl = new StringCollection();
                        strColl.AddRange(tab);

                        return strColl;
                    }

                    // A missing or empty resource is cached as null, so the resource lookup is not
                    // repeated for that type.
                    memberEntityFilters[descriptionEntity.TypeOf] = null;
                }

                return memberEntityFilters[descriptionEntity.TypeOf];
            }
        }

        #endregion

        #region Surcharge des méthodes de AbstractFilterMemberEntityProvider

        /// <summary>
        /// Détermine si le membre doit être visible ou non.
        /// </summary>
        /// <param name="schemaEntity">Schème.</param>
        /// <param name="descriptionMemberEntity">Membre dont on veut savoir s'il peut être chargé.</param>
        /// <returns>true si visible sinon false.</returns>
        public override bool Browsable(ISchemaEntity schemaEntity, IDescriptionMemberEntity descriptionMemberEntity)
        {
            if (_RM != null)
            {
                var filters = GetFilters(schemaEntity.DescriptionEntity);

                // A type with no filter resource shows all of its members.
                if (filters == null)
                    return true;

                // Matching is on the member's IdentifName and is exact and case-sensitive, as
                // StringCollection.Contains compares strings by equality.
                return !filters.Contains(descriptionMemberEntity.Infos.IdentifName);
            }
            return true;
        }

        #endregion

        #endregion
    }
}
