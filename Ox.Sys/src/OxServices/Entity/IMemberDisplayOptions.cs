/*
 * Read-only display flags for a member: focus, grouping, moving, editing, sorting and show/hide
 * permissions, caption and visibility.
 */
using System;

namespace Ox.Sys.OxServices.Entity
{
    public interface IMemberDisplayOptions : IDisposable
    {
        Boolean AllowFocus { get; }
        Boolean AllowGroup { get; }
        Boolean AllowMove { get; }
        Boolean AllowEdit { get; }
        Boolean AllowSort { get; }
        Boolean AllowShowHide { get; }
        Boolean ShowCaption { get; }
        Boolean Visible { get; }

    }
}
