using System;
using System.ComponentModel;
using Autodesk.AutoCAD.WebServices.Clients.RaaS;

namespace Autodesk.AutoCAD.WebServices.CloudRender.Data
{
    /// <summary>
    /// One render of a drawing: its setting, its files on the way and its status. CommandMessage is
    /// the text of the job's menu item and follows the status.
    /// </summary>
    public class RenderJob : INotifyPropertyChanged
    {
        private RenderJobStatus mStatus = RenderJobStatus.Saving;

        public RenderJob(string name, RenderSetting setting)
        {
            if (setting == null)
            {
                throw new ArgumentNullException("setting");
            }

            Name = name;
            Setting = setting;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; private set; }

        public RenderSetting Setting { get; private set; }

        /// <summary>The drawing's file name, which names the scene and its renderings.</summary>
        public string DwgFileName { get; set; }

        /// <summary>The converted scene file that is uploaded.</summary>
        public string SpdLocalFilePath { get; set; }

        /// <summary>The renderings the service started for this job.</summary>
        public RaaSRendering[] Renderings { get; set; }

        /// <summary>Whether a failure is shown to the user (not when the user stopped the job).</summary>
        public bool ShouldShowErrorNotification { get; set; }

        /// <summary>Why the job failed, when it did.</summary>
        public string ErrorMessage { get; set; }

        public RenderJobStatus Status
        {
            get
            {
                return mStatus;
            }
            internal set
            {
                mStatus = value;
                OnPropertyChanged("Status");
                OnPropertyChanged("CommandMessage");
            }
        }

        public string CommandMessage
        {
            get
            {
                switch (mStatus)
                {
                    case RenderJobStatus.Completed:
                        return string.Format(LocalResources.InfoCenter_RenderCompleted_Detail, Name);
                    case RenderJobStatus.Failed:
                        return LocalResources.InfoCenter_RenderFailed_Detail;
                    default:
                        return string.Format(LocalResources.InfoCenter_Rendering_Detail, Name);
                }
            }
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
