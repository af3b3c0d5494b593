/*
 * Base for a database version controller. It creates its own event object and leaves context,
 * settings, errors, versions, result, restore and execution to subclasses. The static helper reads
 * the controller parameters attribute from an entry assembly and binds that assembly to it before
 * returning it, so subclasses get the mapping settings in one call.
 */
using System;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data.VerX
{
    public abstract class AbstractOxDbVersXControler : OxObject , IOxDbVerXControler
    {
        private readonly IOxEventDbVersX events;
        protected AbstractOxDbVersXControler()
            : base()
        {
            // Created once per controller and exposed read-only through Events, so subscribers
            // always see the same instance.
            events = new OxEventDbVersX();
        }
        public IOxEventDbVersX Events
        {
            get { return events; }
        }
        public abstract OxDbVerXContext ContextVerX { get; }
        public abstract IOxSettingVersXControler Setting { get; }
        public  abstract Exception Error { get; }
        public abstract Exception[] Errors { get; }
        public abstract IMiroVanVersX DataVersX { get; }
        public abstract Version CurrentDbVersion { get; }
        public abstract Version FinalDbVers { get; }
        public abstract IResult Result { get; }
        public abstract bool IsError { get; }
        public abstract IResult RestoreDataBase(string fileName);
        public abstract IResult Execute();
        public abstract Assembly EntryAssembly { get; }
        public abstract SignificantVersion SignificantVersion { get; }
        protected static OxParametersVersXControlerAttribute GetVerxDBTypeMapClass(Assembly entryAssembly)
        {
            // The attribute is read as a single, non-multiple attribute, with the inherit flag set
            // to true.
            OxParametersVersXControlerAttribute att = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxParametersVersXControlerAttribute, Assembly>(entryAssembly, true);
            if (att != null)
            {
                // Binds the attribute to the assembly it was read from before handing it out.
                att.SetAssembly(entryAssembly);
                return att;   
            }
            // Null means the assembly carries no such attribute, and callers must handle that
            // case.
            return null;
        } 
    }
}
