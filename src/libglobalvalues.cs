/*
 * Holds process-wide shared state and path helpers. A single instance carries the two loading
 * flags and the URL list that WorkerThread's catalog and image loaders coordinate through. Static
 * methods build the photo folder path under the user's roaming application data and the config.ini
 * path inside that folder. When the instance is created, the list starts empty and both flags
 * start false.
 */
using System;

using System.Collections;

namespace ScubaScreenSaver
{
    public class libGlobalValues
    {
        //--- property --
        public Boolean catalogLoading
        {
            get;
            set;
        }

        public Boolean imagedbLoading
        {
            get;
            set;
        }

        public ArrayList imageCatalogDB
        {
            get;
            set;
        }

        public Boolean logOutput
        {
            get;
            set;
        }

        public string logFilePath
        {
            get;
            set;
        }


        //--- constructor ------------------------
        private libGlobalValues()
        {
            this.catalogLoading = false;
            this.imagedbLoading = false;
            // Starting with an empty, non-null list lets the loaders read Count without a null
            // check.
            this.imageCatalogDB = new ArrayList();
        }


        //--- Singleton ------------------------
        static libGlobalValues myInstance = new libGlobalValues();   //for singleton pattern

        public static libGlobalValues getInstance()
        {
            return myInstance;
        }


        public static String getPhotoSavePath()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar + "scubasaver";
        }

        public static String getConfigAppName()
        {
            return "screensaversettings";
        }

        public static String getConfigFileName()
        {
            return getPhotoSavePath() + System.IO.Path.DirectorySeparatorChar + "config.ini";
        }
    }
}
