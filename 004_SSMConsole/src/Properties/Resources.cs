/*
 * Supplies the console's product name and a fixed set of named bitmaps, each blank and of the size
 * its property gives. Each picture property calls Blank with its own name. The first read creates
 * the bitmap, and every later read returns that same object from a shared dictionary, guarded by a
 * lock so all threads get one instance per name.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SSMConsole.Properties
{
    /// <summary>
    /// The console's resources: its product name, and its pictures as blank placeholders of their
    /// sizes (the artwork is not part of this code base).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Created bitmaps keyed by name. Entries are never removed, so each bitmap lives as long
        /// as the process and every caller shares it; a caller that disposes one breaks it for all
        /// other users.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> s_images = new Dictionary<string, Bitmap>();

        /// <summary>
        /// Returns the cached bitmap for name, creating it at width by height on the first request.
        /// Later calls ignore width and height, so two properties must not share a name with
        /// different sizes.
        /// </summary>
        private static Bitmap Blank(string name, int width, int height)
        {
            lock (s_images)
            {
                Bitmap b;
                // The lock covers both the lookup and the insert, so two threads asking at once
                // cannot each create a bitmap for the same name.
                if (!s_images.TryGetValue(name, out b))
                {
                    b = new Bitmap(width, height);
                    s_images[name] = b;
                }
                return b;
            }
        }

        /// <summary>
        /// Also used as the caption of the console's message boxes and status window, and in the
        /// splash text.
        /// </summary>
        internal static string ProductName { get { return "SQL change manager"; } }

        /// <summary>
        /// Each property passes its own name as the key. Sizes are in pixels: ArrowLeft16 is 16 by
        /// 16 and DB_left_gray is 32 by 16.
        /// </summary>
        internal static Bitmap ArrowLeft16 { get { return Blank("ArrowLeft16", 16, 16); } }
        internal static Bitmap ArrowLeft32 { get { return Blank("ArrowLeft32", 32, 32); } }
        internal static Bitmap ArrowRight16 { get { return Blank("ArrowRight16", 16, 16); } }
        internal static Bitmap ArrowRight32 { get { return Blank("ArrowRight32", 32, 32); } }
        internal static Bitmap Book { get { return Blank("Book", 16, 16); } }
        internal static Bitmap CaptureSchema_sm { get { return Blank("CaptureSchema_sm", 32, 32); } }
        internal static Bitmap CaptureSchema_sm_hover { get { return Blank("CaptureSchema_sm_hover", 32, 32); } }
        internal static Bitmap CompareSyncDBs_sm { get { return Blank("CompareSyncDBs_sm", 32, 32); } }
        internal static Bitmap CompareSyncDBs_sm_hover { get { return Blank("CompareSyncDBs_sm_hover", 32, 32); } }
        internal static Bitmap Customize { get { return Blank("Customize", 16, 16); } }
        internal static Bitmap DB_left_gray { get { return Blank("DB_left_gray", 32, 16); } }
        internal static Bitmap DB_right_blue { get { return Blank("DB_right_blue", 32, 16); } }
        internal static Bitmap DBs_cant_compare { get { return Blank("DBs_cant_compare", 32, 16); } }
        internal static Bitmap DBs_equal_BlueGray { get { return Blank("DBs_equal_BlueGray", 32, 16); } }
        internal static Bitmap DBs_not_equal { get { return Blank("DBs_not_equal", 32, 16); } }
        internal static Bitmap GridGroupByBox_16 { get { return Blank("GridGroupByBox_16", 16, 16); } }
        internal static Bitmap GridToExcel_16 { get { return Blank("GridToExcel_16", 16, 16); } }
        internal static Bitmap ManagementPlan_24 { get { return Blank("ManagementPlan_24", 24, 24); } }
        internal static Bitmap MonitorCompliance_sm { get { return Blank("MonitorCompliance_sm", 32, 32); } }
        internal static Bitmap MonitorCompliance_sm_hover { get { return Blank("MonitorCompliance_sm_hover", 32, 32); } }
        internal static Bitmap Print_16 { get { return Blank("Print_16", 16, 16); } }
        internal static Bitmap Report_24_hot { get { return Blank("Report_24_hot", 24, 24); } }
        internal static Bitmap Report_32_disabled { get { return Blank("Report_32_disabled", 32, 32); } }
        internal static Bitmap Report_32_hot { get { return Blank("Report_32_hot", 32, 32); } }
        internal static Bitmap WizardBitmap { get { return Blank("WizardBitmap", 164, 314); } }
        internal static Bitmap Zoom11 { get { return Blank("Zoom11", 16, 16); } }
        internal static Bitmap check { get { return Blank("check", 16, 16); } }
        internal static Bitmap cross { get { return Blank("cross", 16, 16); } }
        internal static Bitmap header { get { return Blank("header", 48, 48); } }
        internal static Bitmap server_24x24 { get { return Blank("server_24x24", 24, 24); } }
    }
}
