/*
 * Pairs an ImageFileList with a checked flag, giving each wrapped file a selection state and
 * exposing the file's name read-only.
 */
using Ox.WinApplicationServices.WinEntity;
using Ox.WinApplicationServices;
using DevExpress.XtraEditors;
using System.ServiceModel;
namespace Ox.DataPlug.Application.Classes
{
    public class ChekedImageFileList
    {
        bool isChecked;
        ImageFileList innerObject;
        public ImageFileList InnerObject{
            get { return innerObject; }
            set { innerObject = value; }
        }
        public bool IsChecked{
            get { return isChecked; }
            set { isChecked = value;}
        }


        /// <summary>
        /// Reads straight through to the wrapped object, so it throws if InnerObject is still null.
        /// </summary>
        public string FileName{
            get { return innerObject.FileName; }
        }
    }
}
