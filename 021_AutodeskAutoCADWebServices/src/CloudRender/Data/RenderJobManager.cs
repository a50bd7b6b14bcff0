using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Autodesk.AutoCAD.WebServices.Clients.RaaS;

namespace Autodesk.AutoCAD.WebServices.CloudRender.Data
{
    /// <summary>
    /// The render jobs of the session. Every status change raises RenderJobStatusChanged; a job
    /// that is rendering is followed by asking the rendering service for its renderings' status.
    /// </summary>
    public class RenderJobManager
    {
        private static readonly RenderJobManager mCurrent = new RenderJobManager();
        private readonly List<RenderJob> mRenderJobs = new List<RenderJob>();

        private RenderJobManager()
        {
            PollInterval = TimeSpan.FromSeconds(2);
            RenderTimeout = TimeSpan.FromMinutes(45);
        }

        public static RenderJobManager Current
        {
            get { return mCurrent; }
        }

        public event EventHandler<RenderJobEventArgs> RenderJobStatusChanged;

        /// <summary>How often a rendering job's status is asked for.</summary>
        public TimeSpan PollInterval { get; set; }

        /// <summary>How long a job may render before it counts as failed.</summary>
        public TimeSpan RenderTimeout { get; set; }

        public IEnumerable<RenderJob> RenderJobs
        {
            get
            {
                lock (mRenderJobs)
                {
                    return mRenderJobs.ToList();
                }
            }
        }

        public void Add(RenderJob job)
        {
            lock (mRenderJobs)
            {
                mRenderJobs.Add(job);
            }
            RenderJobStatusChanged?.Invoke(this, new RenderJobEventArgs(job));
        }

        public void SetStatus(RenderJob job, RenderJobStatus status)
        {
            job.Status = status;
            RenderJobStatusChanged?.Invoke(this, new RenderJobEventArgs(job));
        }

        public void Fail(RenderJob job, string message, bool showNotification)
        {
            job.ErrorMessage = message;
            job.ShouldShowErrorNotification = showNotification;
            SetStatus(job, RenderJobStatus.Failed);
        }

        /// <summary>
        /// Marks the job rendering and asks the service about its renderings until all are
        /// completed (Completed), one failed or was cancelled, the service cannot be reached, or the
        /// timeout passed (Failed).
        /// </summary>
        public void Track(RenderJob job, RaaSRendering[] renderings)
        {
            job.Renderings = renderings;
            SetStatus(job, RenderJobStatus.Rendering);
            var ids = renderings.Where(r => r.Id.HasValue).Select(r => r.Id.Value.ToString()).ToArray();
            var thread = new Thread(() => Poll(job, ids)) { IsBackground = true, Name = "RenderJobStatus" };
            thread.Start();
        }

        private void Poll(RenderJob job, string[] ids)
        {
            var until = DateTime.UtcNow + RenderTimeout;
            try
            {
                while (DateTime.UtcNow < until)
                {
                    Thread.Sleep(PollInterval);
                    var statuses = RaaSClient.QueryStatus(ids);
                    if (statuses == null || statuses.Length == 0)
                    {
                        continue;
                    }
                    var states = statuses.Select(s => s.JobInfo == null ? RaaSStatus.Unknown : s.JobInfo.Status).ToList();
                    if (states.Any(s => s == RaaSStatus.Failed || s == RaaSStatus.Cancelled))
                    {
                        Fail(job, "A rendering failed on the rendering service.", true);
                        return;
                    }
                    if (states.Count == ids.Length && states.All(s => s == RaaSStatus.Completed))
                    {
                        SetStatus(job, RenderJobStatus.Completed);
                        return;
                    }
                }
                Fail(job, "The rendering did not end in time.", true);
            }
            catch (Exception e)
            {
                Fail(job, e.Message, true);
            }
        }
    }
}
