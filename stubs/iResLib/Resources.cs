// Stand-in for iResLib.Properties.Resources (the iResLib resource library), written for this program.
// The library's images are missing art: each is a blank placeholder bitmap of the size its name gives (16x16 otherwise),
// made new at each call as a resource file's images are.
using System.Drawing;

namespace iResLib.Properties
{
    public class Resources
    {
        public static Bitmap add => new Bitmap(16, 16);
        public static Bitmap bg_program => new Bitmap(16, 16);
        public static Bitmap check_16 => new Bitmap(16, 16);
        public static Bitmap check_24 => new Bitmap(24, 24);
        public static Bitmap checkbox_no => new Bitmap(16, 16);
        public static Bitmap checkbox_yes => new Bitmap(16, 16);
        public static Bitmap cloud_error_16 => new Bitmap(16, 16);
        public static Bitmap cloud_success_16 => new Bitmap(16, 16);
        public static Bitmap cloud_upload_16 => new Bitmap(16, 16);
        public static Bitmap coin_16 => new Bitmap(16, 16);
        public static Bitmap database_16 => new Bitmap(16, 16);
        public static Bitmap delete => new Bitmap(16, 16);
        public static Bitmap design_16 => new Bitmap(16, 16);
        public static Bitmap edit_16 => new Bitmap(16, 16);
        public static Bitmap informasi_16 => new Bitmap(16, 16);
        public static Bitmap informasi_64 => new Bitmap(64, 64);
        public static Bitmap Lock_Lock_icon => new Bitmap(16, 16);
        public static Bitmap Lock_Unlock_icon => new Bitmap(16, 16);
        public static Bitmap logo_ins => new Bitmap(16, 16);
        public static Bitmap magnifier => new Bitmap(16, 16);
        public static Bitmap play_16 => new Bitmap(16, 16);
        public static Bitmap printer => new Bitmap(16, 16);
        public static Bitmap refresh_16 => new Bitmap(16, 16);
        public static Bitmap save => new Bitmap(16, 16);
        public static Bitmap server_32 => new Bitmap(32, 32);
        public static Bitmap setting => new Bitmap(16, 16);
        public static Bitmap SORT_ASC3 => new Bitmap(16, 16);
        public static Bitmap SORT_DESC3 => new Bitmap(16, 16);
        public static Bitmap transfer_item_balik => new Bitmap(16, 16);
        public static Bitmap Tutup_16 => new Bitmap(16, 16);
        public static Bitmap view_16 => new Bitmap(16, 16);
    }
}
