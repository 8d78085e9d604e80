// Stand-in for the skin library's button (CCWin.SkinControl.SkinButton): a WinForms button that, with
// DrawType Img, shows NormlBack, MouseBack and DownBack as the mouse moves over and presses it.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinButton : Button
    {
        public Rectangle BackRectangle { get; set; }

        public Color BaseColor { get; set; }

        public Color DownBaseColor { get; set; }

        public Color MouseBaseColor { get; set; }

        public ControlState ControlState { get; set; }

        public DrawStyle DrawType { get; set; }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            SetState(ControlState.Hover);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetState(ControlState.Normal);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SetState(ControlState.Pressed);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SetState(ControlState.Hover);
            base.OnMouseUp(e);
        }

        private void SetState(ControlState state)
        {
            ControlState = state;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only DrawType Img is skinned here. Other styles get the plain WinForms button, and
            // the three colours and BackRectangle go unread, whereas the skin library draws those
            // styles with its colours.
            Image back = DrawType != DrawStyle.Img ? null
                : ControlState == ControlState.Pressed ? DownBack
                : ControlState == ControlState.Hover ? MouseBack : NormlBack;
            if (back == null)
            {
                base.OnPaint(e);
                return;
            }
            e.Graphics.DrawImage(back, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText);
        }
    }
}
