/*
 * Holds the current process-wide IMAPIProvider and forwards mail link calls to it. Changes go
 * through a lock and release the old provider with ClassUtils.FreeAndNull. Reads and forwarded
 * calls take no lock and throw NullReferenceException when no provider is set, so check Enabled or
 * call SetDefaultProvider first.
 */
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Network.EMail
{
    public static class MAPIHelper
    {
        private static IMAPIProvider provider;

        private static object lockInstance = new object();

        private static void ChangeProvider(IMAPIProvider value)
        {
            if (value == null)
            {
                throw new ITCArgNullException("Provider");
            }
            // Assigning the current provider again does nothing, so it is not released while still
            // in use.
            if (value != provider)
            {
                ClassUtils.FreeAndNull(ref provider);
                provider = value;
            }
        }

        public static void SetDefaultProvider()
        {
            lock (lockInstance)
            {
                // An existing default provider is kept rather than replaced.
                if (!(provider is DefaultMAPIProvider))
                {
                    ChangeProvider(new DefaultMAPIProvider());
                }
            }
        }

        public static bool Enabled
        {
            get
            {
                // Only tells whether a provider is set.
                return provider != null;
            }
        }

        public static IMAPIProvider Provider
        {
            get
            {
                return provider;
            }
            set
            {
                lock (lockInstance)
                {
                    ChangeProvider(value);
                }
            }
        }

        public static IMAPICommand Attach
        {
            get
            {
                return provider.Attach;
            }
        }

        public static IMAPICommand MailTo
        {
            get
            {
                return provider.MailTo;
            }
        }

        public static IMAPICommand Subject
        {
            get
            {
                return provider.Subject;
            }
        }

        public static IMAPICommand Body
        {
            get
            {
                return provider.Body;
            }
        }

        public static IITCDefinitionError SendTo(string mailto, string subject, string body, string attach)
        {
            // Same as provider.SendTo; the default provider opens a mailto link through the shell.
            return provider.SendTo(mailto, subject, body, attach);
        }
    }
}
