using System;
using System.Security.Permissions;

using Ox.Sys.OxServices;

using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
  /// <summary>
  /// Représente un <see cref='IOxCommandIdInfo'/> sans <see cref='IOxCommandId'/>.
  /// </summary>
  [ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]
  internal sealed class _OxEmptyCommandIdInfo : OxCommandIdInfo
  {
    /// <summary>
    /// Fonction de base pour <see cref='IDispose.Dispose()'/>, sans le 
    /// SuppressFinalize.
    /// <para>Cette fonction peut être appelée pendant le finalize d'où elle 
    /// ne doit pas utiliser des fonctions des objets qui ne sont pas 
    /// dispose.</para>
    /// Si on a été dispose on doit appeler 
    /// <c>Dispose(Boolean)</c>.
    /// </summary>
    /// <param name="id">
    /// La commande.
    /// </param>
    #region DoExpliciteDispose

    [ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]
    protected override void DoExpliciteDispose(ref IOxCommandId id)
    {
      try
      {
        // The id is freed before the base runs, and the finally makes the base dispose step run
        // even if freeing the id throws.
        ClassUtils.FreeAndNull<IOxCommandId>(ref id);
      }
      finally
      {
        base.DoExpliciteDispose(ref id);
      }
    }
    #endregion

    #region Constructors, Destructor

    /// <summary>
    /// Initialise une nouvelle instance.
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]
    public _OxEmptyCommandIdInfo()
      : base()
    {
      // The empty command gets empty texts and Ignore set to true, so it carries an id while
      // holding no visible text.
      base.SetId(OxCommandId.EmptyCommandId(null));
      base.Text = string.Empty;
      base.ToolTip = string.Empty;
      base.Description = string.Empty;
      base.Ignore = true;
    }
    #endregion
  }
}
