using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ScubaScreenSaver.Tests
{
    public class ScreenSaverTests
    {
        public ScreenSaverTests()
        {
            libConfig myConfig = libConfig.getInstance();
            myConfig.serverAccess = false;
            myConfig.useDefaultImages = false;
            myConfig.slideshow = 200;
            string folder = TestData.clearPhotoFolder();
            File.WriteAllBytes(Path.Combine(folder, "a.png"), TestData.photoBytes(Color.Red));
            File.WriteAllBytes(Path.Combine(folder, "b.png"), TestData.photoBytes(Color.Blue));
        }

        static Color shownColor(Form form)
        {
            return ((Bitmap)TestData.find<PictureBox>(form, "pictureBox").Image).GetPixel(1, 1);
        }

        //--- runs the form's events until done is true, or for at most the given time
        static void pump(int milliseconds, Func<bool> done = null)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end && (done == null || !done()))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void slideshowMovesToTheNextPhoto()
        {
            using (FormScreenSaver form = new FormScreenSaver(new Rectangle(0, 0, 320, 240)))
            {
                form.Show();
                pump(50);
                Color first = shownColor(form);

                pump(2000, () => shownColor(form) != first);
                Assert.Equal(new Rectangle(0, 0, 320, 240), form.Bounds);
                Assert.Equal(Color.Blue.ToArgb(), shownColor(form).ToArgb());
            }
        }

        [Fact]
        public void previewTakesTheSizeOfItsParentWindow()
        {
            using (Form parent = new Form())
            {
                parent.FormBorderStyle = FormBorderStyle.None;
                parent.ClientSize = new Size(152, 112);
                parent.Show();
                pump(100);

                using (FormScreenSaver form = new FormScreenSaver(parent.Handle))
                {
                    form.Show();
                    pump(100);

                    Assert.Equal(new Size(152, 112), form.Size);
                    Assert.Equal(Color.Red.ToArgb(), shownColor(form).ToArgb());
                }
            }
        }
    }
}
