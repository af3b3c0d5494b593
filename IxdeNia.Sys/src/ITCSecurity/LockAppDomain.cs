/*
 * Factory for IITCLockAppDomain objects. Both overloads build an ITCLockAppDomain, and the
 * one-argument form supplies the default security context.
 */
namespace IxdeNia.Sys.ITCSecurity
{
  public static class LockAppDomain
  {
    static LockAppDomain()
    {
    }

    public static IITCLockAppDomain NewLockAppDomain(string name, ContextSecurityLockAppDomain contextSecurity)
    {
      return new ITCLockAppDomain(name, contextSecurity);
    }

    public static IITCLockAppDomain NewLockAppDomain(string name)
    {
      return new ITCLockAppDomain(name, ContextSecurityLockAppDomain.NewDefaultContextSecurity());
    }

  } // LockAppDomain
} // namespace IxdeNia.Sys.ITCSecurity
