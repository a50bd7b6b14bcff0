/*
 * Progress window code-behind that shows the file name as its work text and lets the user stop the
 * active broker job with the cancel button or by closing the window. Both paths call
 * RceBroker.AbortActiveJob and set RceBroker.IsCancelled. Closing does neither while
 * RceBroker.CloseProgressBarForBrokerTaskComplete is set.
 */
using System;
using System.Windows;
using System.ComponentModel;

namespace RceBrokerUtils
{
    /// <summary>Progress bar window with spinner and cancel button</summary>
    public partial class RceBrokerProgressBar : Window
    {
        public RceBrokerProgressBar(string revitFileName)
        {
          _revitFileName = revitFileName;
          // Must run before WorkLabel is set, because the setter writes to the WorkInfo element
          // this creates.
          InitializeComponent();
          Closing += Window_Closing;
          DataContext = this;

          WorkLabel = _revitFileName;
        }

        private string m_workLabel = String.Empty;
        private string m_dialogTitle = String.Empty;
        private readonly string _revitFileName;

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
          RceBroker.AbortActiveJob();
          RceBroker.IsCancelled = true;
          RceBroker.ProgressBarVisible = false;
          // Hide keeps the window object instead of closing it, so Window_Closing does not run and
          // the abort is not repeated.
          Hide();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
          if (!RceBroker.CloseProgressBarForBrokerTaskComplete)
          {
            RceBroker.AbortActiveJob();
            RceBroker.IsCancelled = true;
          }
        }

        /* Allow access outside to change Text and Exit */

        public string WorkLabel
        {
          get
          {
            return m_workLabel;
          }
          set
          {
            m_workLabel = value;
            WorkInfo.Text = m_workLabel;
          }
        }

        public string DialogTitle
        {
          get
          {
            return m_dialogTitle;
          }
          set
          {
            m_dialogTitle = value;
            this.Title = value;
          }
        }
    }
}
