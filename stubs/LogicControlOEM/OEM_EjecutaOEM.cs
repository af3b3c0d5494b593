// Stand-in for the ERP's COM automation object "LogicControlOEM.OEM_EjecutaOEM", which Ox.SageMuranoConnector's order
// export creates late-bound and calls by name: InicializaOEM opens a session on a company of the
// ERP's database, EjecutaOEM runs one of the ERP's processes (the export asks for the import of
// the documents it wrote to the TmpIME_* tables). Here the calls are only recorded: the rows the
// export wrote stay in the TmpIME_* tables, as written.
using System;
using System.Collections.Generic;

namespace LogicControlOEM
{
    /// <summary>
    /// The ERP's process runner, as the export calls it.
    /// </summary>
    public class OEM_EjecutaOEM
    {
        /// <summary>The processes run, each as "library, process, arguments...", in order.</summary>
        public static readonly List<string> Executed = new List<string>();

        private object company;

        /// <summary>Opens the session: company number, user, password, (unused), server, database.</summary>
        public object InicializaOEM(object company, object user, object password, object unused, object server, object database)
        {
            this.company = company;
            return true;
        }

        /// <summary>
        /// Runs a process of the ERP: library, process, then its arguments (the export passes the
        /// process Guid of its TmpIME_* rows first). Gives back a non-null value when done; called
        /// before InicializaOEM it fails as the ERP's object does.
        /// </summary>
        public object EjecutaOEM(object library, object process, object argument1, object argument2, object argument3, object argument4, object argument5)
        {
            if (company == null)
                throw new InvalidOperationException("InicializaOEM not called");
            lock (Executed)
                Executed.Add(string.Join(", ", new[] { library, process, argument1, argument2, argument3, argument4, argument5 }));
            return string.Empty;
        }
    }
}
