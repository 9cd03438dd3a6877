/*
 * Fetches a list of image URLs from the configured host, then downloads each listed image into the
 * photo folder after deleting old files there. CatalogLoadThread fills the shared imageCatalogDB
 * in libGlobalValues with one entry per line of the host's response. ImageLoadThread later drains
 * that list from the front, so the catalog has to be loaded before any images are. The
 * catalogLoading and imagedbLoading flags on the same singleton stop either method from starting
 * while the other is running. Each method clears its own flag in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace ScubaScreenSaver
{
    public class WorkerThread
    {

        /// <summary>
        /// Time of the last catalog fetch; MinValue means no fetch yet, which forces the first
        /// eligible call to fetch.
        /// </summary>
        DateTime catalogLoadTime = DateTime.MinValue;

        /// <summary>
        /// Minimum minutes between catalog fetches, read once when this object is created, so later
        /// config changes don't reach this instance.
        /// </summary>
        int serverDuration = libConfig.getInstance().serverDuration;


        public WorkerThread()
        {
            this.catalogLoadTime = DateTime.MinValue;
        }

        public void CatalogLoadThread()
        {
            // A load in progress of either kind makes this call do nothing, so the catalog is
            // never replaced while images are being drained from it.
            if (libGlobalValues.getInstance().catalogLoading || libGlobalValues.getInstance().imagedbLoading)
            {
                libFileLog.getInstance().writeLog(
                    string.Format("CatalogLoadThread: another instance is working: catalogLoading={0}, imagedbLoading={1}"
                    , libGlobalValues.getInstance().catalogLoading.ToString(), libGlobalValues.getInstance().imagedbLoading.ToString()));
                return;
            }

            // A non-empty catalog still holds URLs the image loader hasn't consumed, so no fetch
            // happens until it has been drained.
            if (libGlobalValues.getInstance().imageCatalogDB.Count > 0)
            {
                libFileLog.getInstance().writeLog("CatalogLoadThread: Image Database is not empty");
                return;
            }

            try
            {
                libGlobalValues.getInstance().catalogLoading = true;

                TimeSpan ts = DateTime.Now - this.catalogLoadTime;

                // With serverDuration 30, a call 31 minutes after the last fetch fetches again,
                // while a call at 12 minutes only logs the wait.
                if (ts.TotalMinutes > this.serverDuration || this.catalogLoadTime == DateTime.MinValue)
                {
                    libFileLog.getInstance().writeLog("CatalogLoadThread start");
                    // The time is stamped before the fetch, so a failed fetch, which yields an
                    // empty list, still delays the next attempt by serverDuration minutes.
                    catalogLoadTime = DateTime.Now;
                    libGlobalValues.getInstance().imageCatalogDB = this.loadCatalogFromServer();
                }
                else
                {
                    // Whole minutes elapsed since the last fetch.
                    libFileLog.getInstance().writeLog("CatalogLoadThread waiting ... " + ((int)ts.TotalMinutes).ToString());
                }

            }
            catch (Exception e)
            {
                libFileLog.getInstance().writeLog(e.Message);
            }
            finally
            {
                libGlobalValues.getInstance().catalogLoading = false;
            }
        }

        public void ImageLoadThread()
        {
            if (libGlobalValues.getInstance().catalogLoading || libGlobalValues.getInstance().imagedbLoading)
                return;

            try
            {
                libGlobalValues.getInstance().imagedbLoading = true;
                // Pruning runs on every call that gets past the flag check, even when the catalog
                // is empty.
                this.cleanupImageFiles();

                // Each URL is removed before its download, so a URL whose download throws is
                // dropped. The exception also ends the loop, leaving the rest of the list for a
                // later call.
                while (libGlobalValues.getInstance().imageCatalogDB.Count > 0)
                {
                    string url = (string)libGlobalValues.getInstance().imageCatalogDB[0];
                    libGlobalValues.getInstance().imageCatalogDB.RemoveAt(0);
                    this.loadImageFromServer(url);
                }

            }
            catch (Exception e)
            {
                libFileLog.getInstance().writeLog(e.Message);
            }
            finally
            {
                libGlobalValues.getInstance().imagedbLoading = false;
            }
        }

        private void cleanupImageFiles()
        {
            string photoPath = libGlobalValues.getPhotoSavePath();
            string[] files = System.IO.Directory.GetFiles(photoPath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                // config.ini shares the folder and is no photo.
                if (file == libGlobalValues.getConfigFileName())
                    continue;
                TimeSpan ts = DateTime.Now - System.IO.File.GetLastWriteTime(file);
                if (ts.Days > 7)
                {
                    System.IO.File.Delete(file);
                    libFileLog.getInstance().writeLog("Deleting..."+ file);
                }
            }
        }

        /// <summary>
        /// Returns one entry per line of the response body, blank lines included. On any error the
        /// lines read so far, possibly none, are returned and the error is only logged.
        /// </summary>
        private ArrayList loadCatalogFromServer()
        {
            ArrayList returnDB = new ArrayList();
            string host = libConfig.getInstance().imagehost;

            try
            {
                HttpWebRequest lxRequest = (HttpWebRequest)WebRequest.Create(host);
                lxRequest.Method = "GET";
                // An open response holds one of the host's few connections, so it is closed
                // even when the read fails.
                using (HttpWebResponse lxResponse = (HttpWebResponse)lxRequest.GetResponse())
                using (Stream recvStream = lxResponse.GetResponseStream())
                using (StreamReader readStream = new StreamReader(recvStream))
                {
                    while (!readStream.EndOfStream)
                    {
                        string line = readStream.ReadLine();
                        returnDB.Add(line);
                    }
                }

                libFileLog.getInstance().writeLog("Catalog Loaded ... " + returnDB.Count.ToString() + " items.");
            }
            catch (Exception e)
            {
                libFileLog.getInstance().writeLog(e.Message);
            }

            return returnDB;

        }

        private void loadImageFromServer(string url)
        {
            // The local name is the last path segment of the URL, so two URLs ending in the same
            // file name map to one file.
            string savepath = libGlobalValues.getPhotoSavePath() + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileName(url);
            // An existing file counts as already downloaded and is not fetched again; errors past
            // this point are not caught here and reach ImageLoadThread.
            if (System.IO.File.Exists(savepath))
                return;

            libFileLog.getInstance().writeLog("Loading..." + url);
            HttpWebRequest lxRequest = (HttpWebRequest)WebRequest.Create(url);
            lxRequest.Method = "GET";
            HttpWebResponse lxResponse = (HttpWebResponse)lxRequest.GetResponse();
            byte[] b;

            // The whole body is buffered before the file is created, so a failure during the
            // transfer leaves no partial file. The response is closed either way.
            using (lxResponse)
            using (MemoryStream ms = new MemoryStream())
            {
                lxResponse.GetResponseStream().CopyTo(ms);
                b = ms.ToArray();
            }

            using (FileStream lxfile = new FileStream(savepath, FileMode.Create))
            {
                lxfile.Write(b, 0, b.Length);
            }

        }


    }
}
