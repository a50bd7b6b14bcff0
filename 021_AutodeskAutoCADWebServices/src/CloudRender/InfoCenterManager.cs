/*
 * Shows cloud render job progress in the AutoCAD info center. A single eagerly created instance is
 * wired up by Initialize, which subscribes to status changes from the render job manager and to
 * the web services login button's drop-down; Dispose clears the active flag and detaches both.
 * Each status change recomputes the login button's upload animation from all jobs and, for
 * Rendering, Completed and notifiable Failed jobs, posts a balloon through the toolbar's
 * dispatcher. Opening the drop-down while logged in appends a menu entry for the latest rendering,
 * uploading or finished job.
 */
using System;
using System.Linq;
using Autodesk.Internal.InfoCenter;
using Autodesk.AutoCAD.WebServices.CloudRender.Commands;
using Autodesk.Private.InfoCenter;
using Autodesk.AutoCAD.WebServices.CloudRender.Data;

using Autodesk.Windows;

namespace Autodesk.AutoCAD.WebServices.CloudRender
{
    /// <summary>
    /// Manage the render job status behavior on AutoCAD info center user interface.
    /// </summary>
    public class InfoCenterManager : IDisposable
    {
        /// <summary>
        /// Created during static initialization; the private constructor does no work, so fields
        /// stay null and the active flag false until Initialize runs.
        /// </summary>
        private static InfoCenterManager mCurrent = new InfoCenterManager();

        /// <summary>
        /// Checked first by both event handlers; Dispose clears it before detaching, so a handler
        /// invoked while Dispose is running returns early instead of reaching fields being nulled.
        /// </summary>
        private bool mIsServiceActive;
        private bool mUploadAnimationEnabled;
        private RenderJobManager mRenderJobManager;
        private WebServicesLoginButton mWebServicesLoginButton;


        public static InfoCenterManager Current
        {
            get
            {
                return mCurrent;
            }
        }

        // hiding constructor, so the instance only could be obtained via the Current property
        private InfoCenterManager() { }

        private bool UploadAnimationEnabled
        {
            get
            {
                return mUploadAnimationEnabled;
            }
            set
            {
                // Only a change of value reaches the button, so repeated status events that leave
                // some job Rendering or Uploading do not restart the animation.
                if (mUploadAnimationEnabled != value)
                {
                    mUploadAnimationEnabled = value;
                    if (mUploadAnimationEnabled)
                    {
                        mWebServicesLoginButton.StartAnimation(WebServicesAnimationType.Upload);
                    }
                    else
                    {
                        mWebServicesLoginButton.StopAnimation(WebServicesAnimationType.Upload);
                    }
                }
            }
        }

        #region public interface
        /// <summary>
        /// The active flag is set last, after both subscriptions are in place and the login button
        /// field is assigned.
        /// </summary>
        public void Initialize()
        {
            mRenderJobManager = RenderJobManager.Current;
            mRenderJobManager.RenderJobStatusChanged += OnRenderJobStatusChanged;

            mWebServicesLoginButton = ComponentManager.InfoCenterToolBar.WebServicesLoginButton;
            mWebServicesLoginButton.DropDownOpened += OnWebServicesLoginButtonDropDownOpened;

            mIsServiceActive = true;
        }
        #endregion

        #region Implement IDisposable

        /// <summary>
        /// If Initialize never ran, both fields are null and only the flag is cleared.
        /// </summary>
        public void Dispose()
        {
            // disable callback first
            mIsServiceActive = false;

            if (mRenderJobManager != null)
            {
                mRenderJobManager.RenderJobStatusChanged -= OnRenderJobStatusChanged;
                mRenderJobManager = null;
            }

            if (mWebServicesLoginButton != null)
            {
                mWebServicesLoginButton.DropDownOpened -= OnWebServicesLoginButtonDropDownOpened;
                mWebServicesLoginButton = null;
            }
        }
        #endregion

        #region Implement behavior on WebServicesLoingButton

        private void OnWebServicesLoginButtonDropDownOpened(object sender, EventArgs e)
        {
            if (!mIsServiceActive)
            {
                return;
            }

            // Nothing is added to the menu for a logged-out user.
            if (!mWebServicesLoginButton.IsLoggedIn)
            {
                return;
            }

            // Takes the last matching job in the manager's enumeration order: for jobs [Completed
            // A, Failed B, Rendering C] it picks C, for [Completed A, Failed B] it picks A, and
            // for Failed jobs alone it yields null so no entry is added.
            var renderJob = (from j in mRenderJobManager.RenderJobs
                             where j.Status == RenderJobStatus.Rendering || j.Status == RenderJobStatus.Uploading ||
                                j.Status == RenderJobStatus.Completed
                             select j).LastOrDefault();
            if (renderJob != null)
            {
                // Each opening with a matching job appends a separator and one item to the
                // button's items; the item's text is bound to the job's CommandMessage, so it
                // follows later message changes, and clicking it opens the render gallery.
                mWebServicesLoginButton.Items.Add(new RibbonSeparator());

                // Pack URIs load the icons as resources of the AcCloudRender assembly.
                var image = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/AcCloudRender;component/Images/Render.png"));
                var largeImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/AcCloudRender;component/Images/RenderLarge.png"));
                // show the latest render job status
                mWebServicesLoginButton.Items.Add(
                    new RibbonMenuItem
                    {
                        TextBinding = new System.Windows.Data.Binding("CommandMessage") { Source = renderJob },
                        Image = image,
                        LargeImage = largeImage,
                        CommandHandler = new ShowRenderGalleryCommand()
                    }
                );
            }
        }

        private void OnRenderJobStatusChanged(object sender, RenderJobEventArgs e)
        {
            if (!mIsServiceActive)
            {
                return;
            }

            var job = e.RenderJob;
            // A null job skips both the animation update and any balloon.
            if (job == null)
            {
                return;
            }

            // Show animation on login button if there is some render job related uploading.
            if (mRenderJobManager != null)
            {
                // Reflects every job, not only the one that changed: [Completed, Uploading] turns
                // the animation on, [Completed, Failed] turns it off.
                UploadAnimationEnabled = (from j in mRenderJobManager.RenderJobs
                              where j.Status == RenderJobStatus.Rendering || j.Status == RenderJobStatus.Uploading
                              select j).FirstOrDefault() != null;
            }

            // Balloon is only shown in info center UI.
            var paletteManager = ComponentManager.InfoCenterPaletteManager;
            var dispatcher = ComponentManager.InfoCenterToolBar.Dispatcher;
            // Without the palette manager or the toolbar dispatcher no balloon is shown, though
            // the animation above has already been updated.
            if (paletteManager == null  || dispatcher == null)
            {
                return;
            }

            switch (job.Status)
            {
                case RenderJobStatus.Rendering:
                    // BeginInvoke queues the balloon on the toolbar's UI thread without waiting,
                    // so job.Name is read when the delegate runs; the balloon's action opens the
                    // render gallery.
                    dispatcher.BeginInvoke((Action)delegate()
                    {
                        paletteManager.ShowBalloon("RenderJobInProgress", "CloudRender",
                            LocalResources.InfoCenter_Rendering, string.Format(LocalResources.InfoCenter_Rendering_Detail, job.Name),
                            LocalResources.InfoCenter_Rendering_Action,
                            delegate(object balloon, BalloonFunctionClickedEventArgs args)
                            {
                                new ShowRenderGalleryCommand().Execute(null);
                            }
                        );
                    }
                    );
                    break;
                case RenderJobStatus.Completed:
                    dispatcher.BeginInvoke((Action)delegate()
                    {
                        paletteManager.ShowBalloon("RenderJobComplete", "CloudRender",
                            LocalResources.InfoCenter_RenderCompleted, string.Format(LocalResources.InfoCenter_RenderCompleted_Detail, job.Name),
                            LocalResources.InfoCenter_RenderCompleted_Action,
                            delegate(object balloon, BalloonFunctionClickedEventArgs args)
                            {
                                new ShowRenderGalleryCommand().Execute(null);
                            }
                        );
                    }
                    );
                    break;
                case RenderJobStatus.Failed:
                    // Failed balloons carry no action and appear only when the job asks for an
                    // error notification; Uploading and any other status show no balloon.
                    if (job.ShouldShowErrorNotification)
                    {
                        dispatcher.BeginInvoke((Action)delegate()
                        {
                            paletteManager.ShowBalloon("RenderJobFailed", "CloudRender",
                                LocalResources.InfoCenter_RenderFailed, LocalResources.InfoCenter_RenderFailed_Detail,
                                null, null);
                        }
                        );
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
