/*
 * A serializable, remotable item holding an ID, a display name and a checked flag, ordered by its
 * ID.
 */
using System;

namespace DordeVel.UI
{
    [Serializable()]
    public class CheckboxItemEBP : System.MarshalByRefObject, IComparable<CheckboxItemEBP>
    {
        #region IComparable<CheckboxItemEBP> Members

        public string ID { get; set; }
        public string Name { get; set; }
        public bool IsChecked { get; set; }

        public int CompareTo(CheckboxItemEBP other)
        {
            // A null item sorts before any real one.
            if (other == null) return 1;
            return ID.CompareTo(other.ID);
        }

        #endregion
    }
}
