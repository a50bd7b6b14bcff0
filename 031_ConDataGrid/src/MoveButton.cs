/*
 * A button that keeps raising MoveTo while the left mouse button is held on it. A press captures
 * the mouse, raises MoveTo at once and starts a timer set to MoveToDelay. The first tick switches
 * the timer to MoveToInterval. Each tick raises MoveTo only while the pointer is inside the
 * button. A release, or a loss of capture, stops the timer and raises EndMove. The isMoveStart
 * flag makes sure that happens once per press.
 */
namespace ConDataGrid
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public class MoveButton : Button
    {
        private int moveToInterval = DefaultMoveToInterval;
        private int moveToDelay = DefaultMoveToDelay;
        private Timer timer1;
        private const int DefaultMoveToInterval = 50;
        private const int DefaultMoveToDelay = 200;

        /// <summary>
        /// Set on a left press and cleared by whichever ends the move first, either the release or
        /// the loss of capture. This keeps EndMove from firing twice.
        /// </summary>
        private bool isMoveStart = false;
        /// <summary>
        /// Stays true until the first tick. The first repeat therefore waits MoveToDelay, and later
        /// repeats wait MoveToInterval.
        /// </summary>
        private bool isMoveDelay = false;

        public MoveButton() : 
            base()
        {
            this.MouseDown += new MouseEventHandler(MoveButton_MouseDown);
            this.MouseUp += new MouseEventHandler(MoveButton_MouseUp);
            this.MouseCaptureChanged += new EventHandler(MoveButton_MouseCaptureChanged);

            this.timer1 = new Timer();
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        public int MoveToInterval
        {
            get 
            {
                return this.moveToInterval; 
            }

            set 
            {
                // Zero or negative values are ignored, so the timer interval stays positive.
                if (value > 0) this.moveToInterval = value;
            }
        }

        public int MoveToDelay
        {
            get
            {
                return this.moveToDelay;
            }

            set
            {
                if (value > 0) this.moveToDelay = value;
            }
        }

        private EventHandler moveTo;
        public event EventHandler MoveTo
        {
            add { moveTo += value; }
            remove { moveTo -= value; }
        }
        private void OnMoveTo()
        {
            EventArgs e = new EventArgs();
            if (moveTo != null && e != null)
            {
                moveTo(this, e);
            }
        }

        private EventHandler endMove;
        public event EventHandler EndMove
        {
            add { endMove += value; }
            remove { endMove -= value; }
        }
        private void OnEndMove()
        {
            EventArgs e = new EventArgs();
            if (endMove != null && e != null)
            {
                endMove(this, e);
            }
        }

        private void MoveButton_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                this.isMoveStart = true;
                // Capturing the mouse sends the MouseUp here even when the button is released
                // outside the control.
                if (!this.Capture) this.Capture = true;

                this.isMoveDelay = true;
                timer1.Interval = this.MoveToDelay;
                timer1.Start();

                // The first MoveTo fires straight away; the timer only supplies the repeats.
                OnMoveTo();
            }
        }

        private void MoveButton_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left
                && this.isMoveStart)
            {
                this.isMoveStart = false;
                // Releasing capture raises MouseCaptureChanged, but isMoveStart is already false,
                // so EndMove is not raised a second time.
                if (this.Capture) this.Capture = false;
                timer1.Stop();

                OnEndMove();
            }
        }

        private void MoveButton_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Capture was lost without a MouseUp reaching this button, so the move ends here
            // instead.
            if (this.isMoveStart && !this.Capture)
            {//MoveButton_MouseUp should never be called
                this.isMoveStart = false;
                timer1.Stop();

                OnEndMove();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!this.isMoveStart)
            {
                timer1.Stop();
                return;
            }
            // A disabled button, or one that has lost capture, stops repeating even if the flag is
            // still set.
            if (!this.Enabled || !this.Capture)//~Capture
            {
                timer1.Stop();
                return;
            }

            Point ptClient = this.PointToClient(Control.MousePosition);
            // If the pointer is dragged off the button, MoveTo pauses but the timer keeps running.
            // Moving back inside resumes the repeats.
            if (this.ClientRectangle.Contains(ptClient))
            {
                this.OnMoveTo();
            }

            // With the defaults, the first repeat comes 200 ms after the press, then one every 50
            // ms.
            if (this.isMoveDelay)
            {
                this.isMoveDelay = false;
                timer1.Interval = this.MoveToInterval;
            }
        }
    }
}
