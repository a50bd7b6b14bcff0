/*
 * Provides the cache folder paths under the folder named by the host's ROAMABLEROOTPREFIX system
 * variable, a color-to-text key, and one background thread for queued file writes. IOThreadWorker
 * starts its thread on first use and runs its queue in order. Once the host begins quitting,
 * queued and new actions run on the calling thread instead, so pending writes still run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using IO = System.IO;
using System.Windows.Markup;

using Win = System.Windows;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.ApplicationServices;
using System.Windows.Media.Effects;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.Aec.Windows.Data.Serialization
{
    internal static class SerializationUtil
    {
        /// <summary>
        /// Static initializers run in textual order, so CacheFolder is set before ImageCacheFolder
        /// is built from it.
        /// </summary>
        static string CacheFolder = IO.Path.Combine(
            Application.GetSystemVariable("ROAMABLEROOTPREFIX") as string,
            "StylesBrowser");

        static string ImageCacheFolder = IO.Path.Combine(CacheFolder, "Images");

        /// <summary>
        /// The folders are created only when bCreateFolder is true. StyleDataManager's static
        /// MetadataFileName passes true, so the folders exist once that type is initialized.
        /// </summary>
        public static string GetCacheFileFullPath(string fileName, bool bCreateFolder = false)
        {
            if (bCreateFolder)
            {
                if (!IO.Directory.Exists(CacheFolder))
                    IO.Directory.CreateDirectory(CacheFolder);
                if (!IO.Directory.Exists(ImageCacheFolder))
                    IO.Directory.CreateDirectory(ImageCacheFolder);
            }

            return IO.Path.Combine(CacheFolder, fileName);
        }
        
        public static string GetImageCacheFileFullPath(string fileName)
        {
            return IO.Path.Combine(ImageCacheFolder, fileName);
        }

        /// <summary>
        /// A null color or ColorMethod.None gives "NONE", and pure red gives "R255,G0,B0". Alpha is
        /// not part of the key.
        /// </summary>
        public static string ToRGBString(this Color clr)
        {
            if (clr == null || clr.ColorMethod == ColorMethod.None)
                return "NONE";
            else
            {
                System.Drawing.Color sysclr = clr.ColorValue;
                return string.Format("R{0},G{1},B{2}",
                    sysclr.R, sysclr.G, sysclr.B);
            }
        }
        
    }

    internal class IOThreadWorker
    {
        private static IOThreadWorker theWorker;

        private System.Threading.Thread mThread;
        private bool mIsAcadQuiting;
        private Queue<Action> mQueuedActions = new Queue<Action>();

        /// <summary>
        /// A plain Thread is a foreground thread, so it keeps running until BeginQuit sets the flag
        /// the loop checks.
        /// </summary>
        private IOThreadWorker()
        {
            Application.BeginQuit += new BeginQuitEventHandler(this.AcadApp_BeginQuit);
            this.mThread = new System.Threading.Thread(this.Start);
            this.mThread.Start();
        }

        public static IOThreadWorker TheWorker
        {
            get
            {
                if (theWorker == null)
                    theWorker = new IOThreadWorker();
                return theWorker;
            }
        }

        public void BeginInvoke(Action action)
        {
            if (action == null)
                return;

            if (this.mIsAcadQuiting)
            {
                action();
                return;
            }

            lock (this.mQueuedActions)
            {
                this.mQueuedActions.Enqueue(action);
            }
        }

        /// <summary>
        /// Polls every 250 ms while the queue is empty. The count is checked again under the lock
        /// before dequeuing. The action runs outside the lock, so callers can enqueue while it
        /// works.
        /// </summary>
        private void Start()
        {
            while (!this.mIsAcadQuiting)
            {
                if (this.mQueuedActions.Count > 0)
                {
                    Action act = null;
                    lock (this.mQueuedActions)
                    {
                        if (this.mQueuedActions.Count > 0)
                            act = this.mQueuedActions.Dequeue();
                    }

                    if (act != null)
                        act();
                }
                else
                    System.Threading.Thread.Sleep(250);
            }
        }

        /// <summary>
        /// Runs the remaining actions on the quitting thread while holding the lock, in queue
        /// order.
        /// </summary>
        private void AcadApp_BeginQuit(object sender, EventArgs e)
        {
            this.mIsAcadQuiting = true;

            lock (this.mQueuedActions)
            {
                while (this.mQueuedActions.Count > 0)
                {
                    var act = this.mQueuedActions.Dequeue();
                    if (act != null)
                        act();
                }
            }
        }
    }

    /// <summary>
    /// Background holds the ToRGBString text of the color the bitmap was made on.
    /// </summary>
    internal class BitmapSourceItem
    {
        public BitmapSource BitmapSource { get; set; }
        public string Background { get; set; }
    }

}
