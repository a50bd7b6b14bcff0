using System.Windows.Forms;

namespace Autodesk.AutoCAD.AuthoringEnvironment
{
    /// <summary>
    /// A button that tells, while the mouse is pressed on it, that it is about to become the active
    /// control, so that a cell being validated at that moment can tell a click on Cancel apart.
    /// </summary>
    internal class FocusableButton : Button
    {
        public bool BecomingActiveButton { get; set; }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            BecomingActiveButton = true;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            BecomingActiveButton = false;
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            BecomingActiveButton = false;
            base.OnMouseLeave(e);
        }
    }
}
