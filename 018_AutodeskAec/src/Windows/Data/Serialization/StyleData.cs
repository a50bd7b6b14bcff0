/*
 * Stores one style's name, description and preview images, caching each bitmap in memory and as a
 * PNG file under the cache folder. A preview is keyed by height, width and view direction, and it
 * counts only for the background color it was made on. SetPreview updates memory at once and
 * queues the file write on the IOThreadWorker thread. The persisted PreviewDataList records which
 * previews exist and is read back on first access. DataUpdated is raised when an entry is added or
 * a file is written.
 */
using System;
using Autodesk.AutoCAD.Colors;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

using IO = System.IO;

namespace Autodesk.Aec.Windows.Data.Serialization
{

    [System.Windows.Markup.ContentProperty("PreviewDataList")]
    public class StyleData : StyleDataBase, IStyleData
    {
        private SortedList<string, BitmapSourceItem> mPreviewImages;
        
        public StyleData()
        {
            this.PreviewDataList = new List<StylePreviewData>();
        }

        public string Name { get; set; }
        public string Description { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<StylePreviewData> PreviewDataList { get; private set; }

        /// <summary>
        /// Hits only when the key exists and the stored background text equals bkColor's. A preview
        /// made on black but requested on white returns false, and bmp stays null.
        /// </summary>
        internal bool TryGetPreview(uint height, uint width, ViewDirectionMode dirMode, Color bkColor, out BitmapSource bmp)
        {
            bmp = null;
            string key = StylePreviewData.ToString(height, width, dirMode);
            BitmapSourceItem srcItem;
            if (!this.PreviewImages.TryGetValue(key, out srcItem))
                return false;

            if (srcItem.Background == SerializationUtil.ToRGBString(bkColor))
                bmp = srcItem.BitmapSource;

            return bmp != null;
        }

        /// <summary>
        /// Freezing lets the worker thread that encodes the bitmap read it. The memory cache is
        /// updated first, so TryGetPreview sees the new image before the file exists.
        /// </summary>
        internal void SetPreview(uint height, uint width, ViewDirectionMode dirMode, Color bkColor, BitmapSource bmp)
        {
            if (!bmp.IsFrozen)
                bmp.Freeze();

            this.UpdateMemoryCache(height, width, dirMode, bkColor, bmp);
            IOThreadWorker.TheWorker.BeginInvoke(delegate()
            {
                this.UpdateFileCache(height, width, dirMode, bkColor, bmp);
            });
        }

        private void UpdateFileCache(uint height, uint width, ViewDirectionMode dirMode, Color bkColor, BitmapSource bmp)
        {
            // Runs on the worker thread. The entry's BackgroundColor is set so that a later load
            // knows which background the file was drawn on.
            StylePreviewData spData = this.GetStylePreviewData(height, width, dirMode);
            spData.BackgroundColor = SerializationUtil.ToRGBString(bkColor);
            string filePath = spData.GetBmpFilePath();
            string fullPath = SerializationUtil.GetCacheFileFullPath(filePath);
            try
            {
                // File.OpenWrite does not truncate, so the old file is deleted first to leave no
                // tail of a longer earlier PNG.
                if (IO.File.Exists(fullPath))
                    IO.File.Delete(fullPath);

                using (IO.FileStream fs = IO.File.OpenWrite(fullPath))
                {
                    var encoder = new PngBitmapEncoder()
                    {
                        Interlace = PngInterlaceOption.On
                    };
                    encoder.Frames.Add(BitmapFrame.Create(bmp));
                    encoder.Save(fs);
                    fs.Close();
                }

                // Raised only after a successful write. Any failure is swallowed, which leaves the
                // memory cache as the only copy.
                if (this.DataUpdated != null)
                    this.DataUpdated(this, new EventArgs());
            }
            catch { }
        }

        /// <summary>
        /// An existing entry is changed in place rather than a second one being added for the same
        /// key.
        /// </summary>
        private void UpdateMemoryCache(uint height, uint width, ViewDirectionMode dirMode, Color bkColor, BitmapSource bmp)
        {
            string dictKey = StylePreviewData.ToString(height, width, dirMode);
            BitmapSourceItem srcItem;
            if (!this.PreviewImages.TryGetValue(dictKey, out srcItem))
            {
                srcItem = new BitmapSourceItem()
                {
                    BitmapSource = bmp,
                    Background = SerializationUtil.ToRGBString(bkColor),
                };
                this.PreviewImages[dictKey] = srcItem;
            }
            else
            {
                srcItem.Background = SerializationUtil.ToRGBString(bkColor);
                srcItem.BitmapSource = bmp;
            }
        }

        internal event EventHandler DataUpdated;

        /// <summary>
        /// Locked because both the worker thread and the PreviewImages loader use the list. A
        /// missing entry is added with a new Id, and DataUpdated is raised for it.
        /// </summary>
        private StylePreviewData GetStylePreviewData(uint height, uint width, ViewDirectionMode dirMode)
        {
            lock (this.PreviewDataList)
            {
                StylePreviewData RetValue = null;

                foreach (StylePreviewData spData in this.PreviewDataList)
                {
                    if (spData.Height == height &&
                        spData.Width == width &&
                        spData.ViewDirectionMode == dirMode)
                    {
                        RetValue = spData;
                        break;
                    }
                }

                if (RetValue == null)
                {
                    RetValue = new StylePreviewData()
                    {
                        Id = Guid.NewGuid(),
                        Height = height,
                        Width = width,
                        ViewDirectionMode = dirMode,
                    };

                    this.PreviewDataList.Add(RetValue);
                    if (this.DataUpdated != null)
                        this.DataUpdated(this, new EventArgs());
                }

                return RetValue;
            }
        }

        /// <summary>
        /// Built on first access from the persisted entries whose bitmap file exists. The files are
        /// not read again after that, so later changes reach it only through UpdateMemoryCache.
        /// </summary>
        private SortedList<string, BitmapSourceItem> PreviewImages
        {
            get
            {
                if (this.mPreviewImages == null)
                {
                    this.mPreviewImages = new SortedList<string, BitmapSourceItem>();
                    lock (this.PreviewDataList)
                    {
                        foreach (StylePreviewData spd in this.PreviewDataList)
                        {
                            string filePath = spd.GetBmpFilePath();
                            if (IO.File.Exists(filePath))
                            {
                                var srcItem = new BitmapSourceItem()
                                {
                                    BitmapSource = new BitmapImage(new Uri(filePath)),
                                    Background = spd.BackgroundColor
                                };
                                this.mPreviewImages[spd.ToString()] = srcItem;
                            }
                        }
                    }
                }
                return this.mPreviewImages;
            }
        }

    }

    public class StyleDataList : List<StyleData>
    {
        public StyleDataList()
        { }
    }

}
