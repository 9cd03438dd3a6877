using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ScubaScreenSaver
{
    /// <summary>
    /// The slideshow: full screen over one screen's bounds, or inside the preview window of the
    /// display settings.
    /// </summary>
    public partial class FormScreenSaver : Form
    {
        //--- user32 for the preview window
        [DllImport("user32.dll")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Left and top are 0, so the Rectangle's Width and Height receive right and bottom.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool GetClientRect(IntPtr hWnd, out Rectangle lpRect);

        const int GWL_STYLE = -16;
        const int WS_CHILD = 0x40000000;

        static readonly string[] photoExtensions = { ".jpg", ".jpeg", ".png", ".bmp", ".gif" };

        /// <summary>
        /// One loader for the whole run, so every screen shares its catalog timer.
        /// </summary>
        static WorkerThread workerThread = new WorkerThread();
        static bool catalogRequested = false;

        bool previewMode = false;
        Point mouseLocation = Point.Empty;
        int photoIndex = -1;

        //--- constructor ------------------------
        public FormScreenSaver(Rectangle bounds)
        {
            InitializeComponent();
            this.Bounds = bounds;
            this.TopMost = true;
        }

        public FormScreenSaver(IntPtr previewWndHandle)
        {
            InitializeComponent();

            // A child of the preview window goes with it and closes with it.
            SetParent(this.Handle, previewWndHandle);
            SetWindowLong(this.Handle, GWL_STYLE, GetWindowLong(this.Handle, GWL_STYLE) | WS_CHILD);

            Rectangle parentRect;
            GetClientRect(previewWndHandle, out parentRect);
            this.Size = parentRect.Size;
            this.Location = new Point(0, 0);

            this.previewMode = true;
        }

        //--- events ------------------------
        private void FormScreenSaver_Load(object sender, EventArgs e)
        {
            libConfig.getInstance().dumpConfigSettings();
            if (!this.previewMode)
                Cursor.Hide();

            this.showNextPhoto();
            this.timerSlideshow.Interval = libConfig.getInstance().slideshow;
            this.timerSlideshow.Start();
        }

        private void timerSlideshow_Tick(object sender, EventArgs e)
        {
            this.showNextPhoto();
        }

        private void FormScreenSaver_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.previewMode)
                Application.Exit();
        }

        private void pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (!this.previewMode)
                Application.Exit();
        }

        /// <summary>
        /// The first move only records where the pointer is; a move of more than a few pixels
        /// from there ends the saver.
        /// </summary>
        private void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.previewMode)
                return;

            if (this.mouseLocation.IsEmpty)
                this.mouseLocation = e.Location;
            else if (Math.Abs(this.mouseLocation.X - e.X) > 5 || Math.Abs(this.mouseLocation.Y - e.Y) > 5)
                Application.Exit();
        }

        //--- slideshow ------------------------
        /// <summary>
        /// The folders are read at each change, so downloaded photos join the show. The photo is
        /// copied into a new Bitmap and its file closed at once, so old photos can be deleted;
        /// the copy also draws where Mono leaves a JPEG of the screen's own size black.
        /// </summary>
        private void showNextPhoto()
        {
            this.startLoaders();

            List<string> photos = getPhotoFiles();
            if (photos.Count == 0)
                return;

            this.photoIndex = (this.photoIndex + 1) % photos.Count;
            try
            {
                Image old = this.pictureBox.Image;
                using (Image photo = Image.FromFile(photos[this.photoIndex]))
                    this.pictureBox.Image = new Bitmap(photo);
                if (old != null)
                    old.Dispose();
            }
            catch (Exception e)
            {
                libFileLog.getInstance().writeLog(e.Message);
            }
        }

        private static List<string> getPhotoFiles()
        {
            List<string> photos = new List<string>();
            addPhotoFiles(photos, libGlobalValues.getPhotoSavePath());
            if (libConfig.getInstance().useDefaultImages)
                addPhotoFiles(photos, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            photos.Sort();
            return photos;
        }

        private static void addPhotoFiles(List<string> photos, string folder)
        {
            foreach (string file in Directory.GetFiles(folder))
            {
                if (Array.IndexOf(photoExtensions, Path.GetExtension(file).ToLower()) >= 0)
                    photos.Add(file);
            }
        }

        /// <summary>
        /// Runs the catalog loader, then the photo loader, on a background thread. With
        /// ServerOnlyOnce the catalog is asked for only the first time.
        /// </summary>
        private void startLoaders()
        {
            if (!libConfig.getInstance().serverAccess)
                return;

            bool loadCatalog = !catalogRequested || !libConfig.getInstance().ServerOnlyOnce;
            catalogRequested = true;

            Thread loader = new Thread(() =>
            {
                if (loadCatalog)
                    workerThread.CatalogLoadThread();
                workerThread.ImageLoadThread();
            });
            loader.IsBackground = true;
            loader.Start();
        }
    }
}
