/*
 * Email template reads: one template per identity and language, a filtered list, and two string
 * templates. The system template is chosen by language name and the advanced one by ID, type and
 * language ID, neither with an identity.
 */
using System.Collections.Generic;
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListEmailTemplatesCRUDService
    {
        IDataEmailTemplates GetEmailTemplate(IWSIdentity identity, int langID);

        IList<IDataEmailTemplates> Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);

        string GetSysEmailTemplate(string language);

        string GetAdvancedEMailTemplate(int ID, int type, int langID);
    }
}
