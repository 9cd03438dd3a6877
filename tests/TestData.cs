using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The tests share libConfig's single instance and its config.ini, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScubaScreenSaver.Tests
{
    static class TestData
    {
        //--- a form's control by its Name
        public static T find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        //--- a small one-colour PNG
        public static byte[] photoBytes(Color color)
        {
            using (Bitmap bitmap = new Bitmap(40, 30))
            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        //--- an empty data folder but for config.ini, which libConfig makes
        public static string clearPhotoFolder()
        {
            libConfig.getInstance();
            string folder = libGlobalValues.getPhotoSavePath();
            foreach (string file in Directory.GetFiles(folder))
            {
                if (file != libGlobalValues.getConfigFileName())
                    File.Delete(file);
            }
            return folder;
        }
    }
}
