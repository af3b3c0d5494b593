/*
 * Disposable pairing of a member description with its display options.
 */
using System;

namespace Ox.Sys.OxServices.Entity
{
    public interface IOxMemberOptions : IDisposable
    {
        IDescriptionMember DescriptionMember { get; }
        IMemberDisplayOptions MemberDisplayOptions { get; }
    }
}
