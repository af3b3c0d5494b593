/*
 * Builds a mailto link from the four commands and opens it through the shell, wrapping the result
 * in an ITCDefinitionError.
 */
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Network.EMail
{
    sealed class DefaultMAPIProvider : IMAPIProvider
    {
        public DefaultMAPIProvider()
        {
        }

        /// <summary>
        /// Each provider holds its own command instances, and their names become the parameter keys
        /// in the link.
        /// </summary>
        private IMAPICommand _Subject = new MAPICommandStd("Subject");
        private IMAPICommand _Body = new MAPICommandStd("body");
        private IMAPICommand _MailTo = new MAPICommanMailto();
        private IMAPICommand _Attach = new MAPICommandAttach();

        #region IMAPIProvider Members

        public IMAPICommand Attach
        {
            get
            {
                return _Attach;
            }
        }

        public IMAPICommand MailTo
        {
            get
            {
                return _MailTo;
            }
        }

        public IMAPICommand Subject
        {
            get
            {
                return _Subject;
            }
        }

        public IMAPICommand Body
        {
            get
            {
                return _Body;
            }
        }

        #endregion

        #region IMAPIProvider Members


        public IMAPICommand[] GetCommandId
        {
            get { throw new ITCNotImplementedException(); }
        }

        public IITCDefinitionError SendTo(string mailto, string subject, string body, string attach)
        {
            string head = MailTo.GetValue(mailto);
            string footer = STRUtils.TrimSpe(STRUtils.ArrayStringToString(new List<string>(new string[] { 
          Subject.GetValue(subject)
        , Body.GetValue(body)
        , Attach.GetValue(attach)}).ToArray(), "&"), "&");
            return new ITCDefinitionError(ShellCmdUtils.ExecuteOpenFile(head + "?" + footer, null));
        }

        #endregion
    }
}
