using System;

namespace DordeVel.Scheduling
{
    #region Source
    /// <summary>
    /// Compared and matched with a task through its identity.
    /// </summary>
    public interface IOxIdentityComparable<T> : IComparable<T>, IEquatable<T>
    {
    }
    #endregion
}
