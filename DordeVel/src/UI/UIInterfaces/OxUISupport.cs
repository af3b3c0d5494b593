/*
 * Two small UI contracts. One is a BeginInit/EndInit pair that brackets initialization; the other
 * copies to the clipboard with or without column headers.
 */
using System.Windows.Forms;
using DordeVel.Scheduling;

namespace DordeVel.UI.UIInterfaces
{
    #region Source
    public interface IITCSupportInitialize
    {
        void BeginInit();
        void EndInit();
    }
    #endregion
    #region Source
    public interface IClipboardSupport
    {
        void Copy();
        void Copy(bool withColumnHeaders);
        bool CopyToClipboardWithColumnHeaders { get; set; }
    }
    #endregion

}
