/*
 * Alias set for one entity: the aliases of its members, lookups and equality checks by member
 * description, and saving. Saving can be to XML or to the plain SaveAs format, and to a file or a
 * stream. File overloads return an IResult, while stream overloads return nothing and take an
 * optional leaveToOpen flag.
 */
using System.IO;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    public interface IDescriptionEntityAlias
    {
        string EntityFullName { get; }
        string EntityName { get; }
        IDescriptionMemberEntityAlias[] MembersAlias { get; }
        void Clear();
        bool Contains(IDescriptionMemberEntity descriptionMember, string memberNameAlias);
        string[] GetAlias(IDescriptionMemberEntity descriptionMember);
        bool Equal(IDescriptionMemberEntity descriptionMember, string alias);
        IResult SaveAsToXML(string fileName);
        void SaveAsToXML(Stream stream);
        void SaveAsToXML(Stream stream, bool leaveToOpen);
        void SaveAs(Stream stream);
        void SaveAs(Stream stream, bool leaveToOpen);
        IResult SaveAs(string fileName);
    }
}
