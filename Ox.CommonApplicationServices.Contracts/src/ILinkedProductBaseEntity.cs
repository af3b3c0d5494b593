using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    public partial interface ILinkedProductBaseEntity : IEntity
    {
        /// <summary>
        /// Return identifying of the parent product
        /// </summary>
        IProductIdEntity Item { get; set; }

        /// <summary>
        /// Return identifying Of the child product
        /// </summary>
        IProductIdEntity LinkedItem { get; set; }

        /// <summary>
        /// These flags control how the linked item behaves with its parent; all are required.
        /// </summary>
        bool Compulsory { get; set; }

        bool Deletable { get; set; }
        
        bool Fixed { get; set; }

        bool Offered { get; set; }
         
        /// <summary>
        /// Order of the link among its parent's linked products.
        /// </summary>
        int Position { get; set; }

    }
}
