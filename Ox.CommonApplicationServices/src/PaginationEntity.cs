/*
 * Carries the paging values of a list: the page number, the items per page and the totals, which
 * may be unknown.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys;
using Ox.Sys.OxServices.Entity;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Pagination d'une liste
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot("Pagination")]
    public sealed class PaginationEntity : OxObject, IEntity, IPaginationEntity
    {
        public int PageNumber { get; set; }

        public int PageSize { get; set; }

        public int? TotalItems { get; set; }

        public int? TotalPages { get; set; }

        /// <summary>
        /// By default this is the first page of 100 items, with pages counted from 1. The totals
        /// stay null until they are set.
        /// </summary>
        public PaginationEntity()
        {
            this.PageSize = 100;
            this.PageNumber = 1;
        }
    }
}
