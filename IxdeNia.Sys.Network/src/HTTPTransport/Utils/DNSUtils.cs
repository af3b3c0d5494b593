/*
 * Static DNS helpers that validate their input first, then either resolve a host through
 * Dns.GetHostEntry or cut a domain out of an email address or URL. The private validators throw
 * DNSUtilsException subtypes. The public methods wrap most failures in DNSUtilsException or
 * DNSUtilsExtraireDomaineException, so callers deal with a single exception family.
 */
namespace IxdeNia.Sys.Network.HTTPTransport.Utils
{
    using IxdeNia.Sys.Network.HTTPTransport.Utils.Classes;
    using IxdeNia.Sys.Utils;
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;

    public static class DNSUtils
    {
        private static void ValideDomaine(string in_NameDomaine)
        {
            // A name is rejected only when both the DNS-name pattern and the HTTP-address pattern
            // reject it.
            if (!RegexUtils.IsValideDNS(in_NameDomaine) && !RegexUtils.IsValideHttpAdress(in_NameDomaine))
            {
                throw new DNSUtilsException("Format domaine non valide : " + in_NameDomaine);
            }
        }

        private static void ValideValueDomaine(string in_URL)
        {
            if (STRUtils.IsNullOrEmpty(in_URL))
            {
                if (ClassUtils.Assigned(in_URL))
                {
                    throw new DNSUtilsUrlEmptyException();
                }
                throw new DNSUtilsUrNullException();
            }
        }

        private static void ValideEmail(string in_Email)
        {
            if (!STRUtils.IsNullOrEmpty(in_Email))
            {
                if (!RegexUtils.IsValidEMailAddress(in_Email))
                {
                    throw new DNSUtilsEmailException();
                }
            }
            else
            {
                throw new DNSUtilsEmailException();
            }
        }

        public static bool DomaineExiste(string in_URL)
        {
            try
            {
                ValideValueDomaine(in_URL);
                return (Dns.GetHostEntry(in_URL) != null);
            }
            catch (SocketException exception)
            {
                // Only this one socket error code turns into false; every other socket error is
                // rethrown wrapped.
                if (exception.ErrorCode == 0x2af9)
                {
                    return false;
                }
                throw new DNSUtilsException("Une erreur c'est produite dans la recherche de l'hôte", exception);
            }
            catch (Exception exception2)
            {
                // This also catches the validation exceptions, so a null or empty URL reaches
                // callers as the inner exception of a generic DNSUtilsException.
                throw new DNSUtilsException("Une erreur innatendue c'est produite", exception2);
            }
        }

        public static string ExtraireDomaineEmail(string in_Email)
        {
            ValideEmail(in_Email);
            int index = -1;
            index = in_Email.IndexOf("@") + 1;
            return in_Email.Substring(index, in_Email.Length - index);
        }

        public static string ExtraireDomaineReel(string in_Domaine)
        {
            try
            {
                ValideDomaine(in_Domaine);
                string host = in_Domaine;
                int schemeIndex = host.IndexOf("://");
                if (schemeIndex >= 0)
                {
                    host = host.Substring(schemeIndex + 3);
                }
                int pathIndex = host.IndexOfAny(new char[] { '/', '?', '#', ':' });
                if (pathIndex >= 0)
                {
                    host = host.Substring(0, pathIndex);
                }
                string[] parts = STRUtils.StringToArrayString(host, new char[] { '.' });
                string extension = parts[parts.Length - 1];
                // A single-label host such as "localhost" makes this index -1 and throw, which the
                // catch below turns into DNSUtilsExtraireDomaineException.
                string name = parts[parts.Length - 2];
                return STRUtils.Format("www.{0}.{1}", new object[] { name, extension });
            }
            catch (Exception exception)
            {
                throw new DNSUtilsExtraireDomaineException(exception);
            }
        }
    }
}
