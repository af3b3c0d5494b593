/*
 * Contact record with title, names, company and phone plus a nested address; it can be cloned into
 * another IContactBO through the inherited IITCloneable interface.
 */
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.OxIO;
using IxdeNia.Sys.Interfaces;
using Ox.InternalConstants.Enum;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IContactBO : IEntity, IITCloneable<IContactBO>
    {
        string Title { get; set; } 

        string LastName{ get; set; }

        string FirstName{ get; set; }

        string Company { get; set; }

        string Phone { get; set; }

        IAddressBO Address{ get; set; }
    }
}
