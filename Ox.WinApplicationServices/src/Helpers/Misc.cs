/*
 * Groups stateless utilities: reading the dynamic-images flag from the admin service, formatting
 * seconds or a date range as a short duration string, resolving an app id to a display name, and
 * making sure an account has its dynamic images settings file. It also compares two image files by
 * a coarse 256-bit brightness fingerprint. VerifyDynamicImagesSettings calls
 * CopyDynamicImagesSettings only when the file is missing, and ImagesAreEqual builds on GetHash.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using IxdeNia.Sys.Utils;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel;
using Ox.WinApplicationServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data;

namespace Ox.WinApplicationServices.Helpers
{
    public static class Misc
    {
        /// <summary>
        /// Asks the admin service on every call, unlike the cached decimal-quantity flag in
        /// InnerServicesHelper; Data equal to 1 gives true and anything else gives false.
        /// </summary>
        public static bool IsDynamicImagesEnabled(IWSIdentity identity)
            {
            using (ProxyAdminServices adminService = new ProxyAdminServices())
                return (adminService.IsDynamicImagesEnabled(identity).Data == 1) ? true : false;
            }
        /// <summary>
        /// Shows only the units from the largest nonzero one down: 3725 s gives the label plus
        /// "01h:02m:05s", 65 s gives "01m:05s", and 7 s gives "07s". TimeSpan.Hours drops whole
        /// days, so 90000 s prints as "01h:00m:00s". Below one second, for negative values, or for
        /// whole days with no remainder (86400 s), it returns null.
        /// </summary>
        public static string GetDuration(string label,double duration)
        {
            TimeSpan time = TimeSpan.FromSeconds(duration);
            if (time.Hours > 0)
                return label + " " + string.Format("{0:D2}h:{1:D2}m:{2:D2}s", time.Hours, time.Minutes, time.Seconds);
            if (time.Minutes > 0)
                return label + " " + string.Format("{0:D2}m:{1:D2}s", time.Minutes, time.Seconds);
            if (time.Seconds > 0)
                return label + " " + string.Format("{0:D2}s", time.Seconds);
            return null;
        }
        /// <summary>
        /// Uses the same unit selection as the overload above, on the seconds between the two
        /// dates, but puts the text into the Resources.SR.ProcessingTime template with no label. An
        /// end date before the start date gives null.
        /// </summary>
        public static string GetDuration(DateTime startDate, DateTime endDate)
        {
            var duration = (endDate - startDate).TotalSeconds;
            TimeSpan time = TimeSpan.FromSeconds(duration);
            if (time.Hours > 0)
                return STRUtils.Format(Resources.SR.ProcessingTime, string.Format("{0:D2}h:{1:D2}m:{2:D2}s", time.Hours, time.Minutes, time.Seconds));
            if (time.Minutes > 0)
                return STRUtils.Format(Resources.SR.ProcessingTime, string.Format("{0:D2}m:{1:D2}s", time.Minutes, time.Seconds));
            if (time.Seconds > 0)
                return STRUtils.Format(Resources.SR.ProcessingTime, string.Format("{0:D2}s", time.Seconds));
            return null;
        }
        
        /// <summary>
        /// Returns "Excel" when the root is not an IOxProxyServiceProvider or when no
        /// IModulesService is returned; otherwise the module service's answer is passed back
        /// unchanged.
        /// </summary>
        public static string GetAppIDName(string appId)
        {
            IOxProxyServiceProvider p = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
            if (p != null)
            {
                var sp = p.GetServiceProvider();
                var modules = sp.GetService(typeof(IModulesService)) as IModulesService;
                if (modules != null)
                    return modules.GetAppIDName(appId);
            }
            return "Excel";
        }

        /// <summary>
        /// Copy the [Resources.DynamicImagesSettings] to the portal directory
        /// </summary>
        public static void CopyDynamicImagesSettings(IWSIdentity identity)
        {
            // The destination path is built from the account id; the value CopyBDD returns goes to
            // ClassUtils.FreeAndNull and is not otherwise used.
            var mi = DataHelper.CopyBDD(Properties.Resources.DynamicImagesSettings, Ox.WinCRUDServices.Helpers.Misc.DynamicImagesTransformationSettingsPathFileName(identity.AccountId));
            ClassUtils.FreeAndNull(ref mi);
        }
        /// <summary>
        /// Verify dynamic image settings files in th portal directory if not exist copy directly from assembly
        /// </summary>
        public static void VerifyDynamicImagesSettings(IWSIdentity identity)
        {
            // An existing file is kept whatever its content; only a missing file triggers the
            // copy.
            if (File.Exists(Ox.WinCRUDServices.Helpers.Misc.DynamicImagesTransformationSettingsPathFileName(identity.AccountId))) return;
            CopyDynamicImagesSettings(identity);
        }


        /// <summary>
        /// used to compare two images
        /// </summary>
        public static List<bool> GetHash(Bitmap bmpSource)
        {
            // Produces 256 values in row order (rows outer, columns inner). The bitmap is scaled
            // to 16x16 regardless of the source's size or aspect ratio.
            List<bool> lResult = new List<bool>();
            //create new image with 16x16 pixel
            Bitmap bmpMin = new Bitmap(bmpSource, new     Size(16, 16));
            for (int j = 0; j < bmpMin.Height; j++)
            {
                // A pixel counts as true when its HSL brightness is below 0.5: black (0) is true,
                // white (1) is false, and mid gray 128,128,128 (about 0.502) is false.
                for (int i = 0; i < bmpMin.Width; i++)
                {
                    //reduce colors to true / false      
                    lResult.Add(bmpMin.GetPixel(i, j).GetBrightness() < 0.5f);
                }
            }
            return lResult;
        }
        /// <summary>
        /// Returns false if either file is missing or cannot be loaded as a bitmap. The files count
        /// as equal only when all 256 fingerprint bits match, so files of different size or format,
        /// or with small colour shifts, can still compare equal, while a single differing bit makes
        /// them unequal.
        /// </summary>
        public static bool ImagesAreEqual(string file1, string file2)
        {
            if (!File.Exists(file1) || !File.Exists(file2))
                return false;
            try
            {
                using (Bitmap bmpImg1 = new Bitmap(file1))
                {
                    using (Bitmap bmpImg2 = new Bitmap(file2))
                    {
                        var bits1 = GetHash(bmpImg1);
                        var bits2 = GetHash(bmpImg2);
                        // Zip pairs the two fingerprints position by position. Both always hold
                        // 256 entries, so the count reaches 256 only when every position agrees.
                        var equal = bits1.Zip(bits2, (i, j) => i == j).Count(eq => eq);

                        return (equal == 256);
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
