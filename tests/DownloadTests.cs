using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace ScubaScreenSaver.Tests
{
    /// <summary>
    /// WorkerThread against an image host of the test's own on 127.0.0.1.
    /// </summary>
    public class DownloadTests : IDisposable
    {
        HttpListener listener = new HttpListener();
        Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        string host;
        string folder = TestData.clearPhotoFolder();

        public DownloadTests()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            this.host = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();

            this.listener.Prefixes.Add(this.host);
            this.listener.Start();
            new Thread(serve) { IsBackground = true }.Start();

            this.files["/a.png"] = TestData.photoBytes(Color.Red);
            this.files["/b.png"] = TestData.photoBytes(Color.Blue);
            libGlobalValues.getInstance().imageCatalogDB.Clear();
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        //--- answers each known path with its bytes, any other with 404, in HTTP/1.0 as
        //--- python3's http.server does
        void serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try { context = this.listener.GetContext(); }
                catch (Exception) { return; }

                context.Response.ProtocolVersion = HttpVersion.Version10;
                byte[] body;
                if (this.files.TryGetValue(context.Request.Url.AbsolutePath, out body))
                {
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        void setCatalog(params string[] names)
        {
            StringBuilder catalog = new StringBuilder();
            foreach (string name in names)
                catalog.Append(this.host + name + "\n");
            this.files["/catalog.txt"] = Encoding.ASCII.GetBytes(catalog.ToString());
            libConfig.getInstance().imagehost = this.host + "catalog.txt";
        }

        string makeFile(string name, int daysOld)
        {
            string path = Path.Combine(this.folder, name);
            File.WriteAllBytes(path, this.files["/a.png"]);
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-daysOld));
            return path;
        }

        [Fact]
        public void catalogPhotosAreDownloadedAndOldPhotosPurged()
        {
            setCatalog("a.png", "b.png");
            string old = makeFile("old.jpg", 8);
            string recent = makeFile("recent.jpg", 6);
            File.SetLastWriteTime(libGlobalValues.getConfigFileName(), DateTime.Now.AddDays(-8));

            // A response left open holds a connection and stalls the next download.
            Stopwatch watch = Stopwatch.StartNew();
            WorkerThread worker = new WorkerThread();
            worker.CatalogLoadThread();
            worker.ImageLoadThread();

            Assert.True(watch.Elapsed.TotalSeconds < 10);
            Assert.Equal(this.files["/a.png"], File.ReadAllBytes(Path.Combine(this.folder, "a.png")));
            Assert.Equal(this.files["/b.png"], File.ReadAllBytes(Path.Combine(this.folder, "b.png")));
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
            Assert.True(File.Exists(libGlobalValues.getConfigFileName()));
        }

        [Fact]
        public void failingAddressEndsThePassAndTheNextCallLoadsTheRest()
        {
            setCatalog("missing.png", "b.png");
            WorkerThread worker = new WorkerThread();
            worker.CatalogLoadThread();

            worker.ImageLoadThread();
            Assert.False(File.Exists(Path.Combine(this.folder, "b.png")));

            worker.ImageLoadThread();
            Assert.True(File.Exists(Path.Combine(this.folder, "b.png")));
            Assert.Empty(libGlobalValues.getInstance().imageCatalogDB);
        }
    }
}
