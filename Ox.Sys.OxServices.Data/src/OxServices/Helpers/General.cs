/*
 * Holds one process-wide nullable flag for dynamic images in a static field. It stays null until
 * some caller sets it.
 */
namespace Ox.Sys.OxServices.Helpers
{
    public static class General
    {
        #region Public Property

        static bool? _IsDynamicImages;
        public static bool? IsDynamicImages
        {
            get { return General._IsDynamicImages; }
            set { General._IsDynamicImages = value; }
        }
        #endregion

        static General()
        {
        }
    }
}
