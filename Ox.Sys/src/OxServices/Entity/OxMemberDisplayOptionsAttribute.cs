using System;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Attribute que l'on peut apposer sur les membres de l'entité afin de définir des options de d'affichage sur celle-ci.
    /// <remarks>utilise <see cref="OxDefaultMemberDisplayOptionsAttribute"/>, attribute qui l'on peut mettre en place sur la classe si l'on voit mettre des options par défaut.</remarks>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class OxMemberDisplayOptionsAttribute : OxDefaultMemberDisplayOptionsAttribute
    { }
}
