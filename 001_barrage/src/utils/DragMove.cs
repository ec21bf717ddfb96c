/*
 * Moves a form by left-button dragging on the form or any of the given controls, which all share
 * one set of handlers. MouseDown records the cursor's screen position, each MouseMove shifts the
 * form by the cursor's travel since then, and MouseUp may snap the form beside another process's
 * window. When canMove is off, Enable and Disable make every handler return at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace barrage.utils
{
    public class DragMove
    {
        private Form form;
        private Point lastPoint;
        private bool canMove;

        private List<Control> controlList;

        public DragMove(Form form,List<Control> controlList)
        {
            this.form = form;
            this.controlList = controlList;
            canMove = true;

            form.MouseDown +=new MouseEventHandler(form_MouseDown);
            form.MouseMove += new MouseEventHandler(form_MouseMove);
            form.MouseUp += new MouseEventHandler(form_MouseUp);
            foreach (Control control in controlList)
            {
                control.MouseDown += new MouseEventHandler(form_MouseDown);
                control.MouseMove += new MouseEventHandler(form_MouseMove);
                control.MouseUp += new MouseEventHandler(form_MouseUp);
            }
        }

        void form_MouseUp(object sender, MouseEventArgs e)
        {
            if (!canMove) return;

            Cursor.Current = System.Windows.Forms.Cursors.Default;

            Point liveAppPoint = LocationHelper.getProcessLocation("RRLive");
            // The form snaps when its right edge lies within 50 pixels of the located point's X,
            // on either side. For example, with the form at X=700, width 250 and the point at
            // X=980, the gap is |950-980|=30, so the form moves to X=730 with its top at the
            // point's Y.
            if (Math.Abs(form.Location.X + form.Width - liveAppPoint.X) < 50)
            {
                form.Location = new Point(liveAppPoint.X - form.Width, liveAppPoint.Y);
            }
        }

        void form_MouseMove(object sender, MouseEventArgs e)
        {
            if (!canMove) return;

            if (e.Button == MouseButtons.Left)
            {
                Cursor.Current = System.Windows.Forms.Cursors.SizeAll;

                // Screen coordinates keep the deltas correct whether the event came from the form
                // or from a child control.
                Point point = Cursor.Position;

                int deltaX = point.X - lastPoint.X;
                int deltaY = point.Y - lastPoint.Y;

                form.Location = new Point(form.Location.X + deltaX, form.Location.Y + deltaY);

                lastPoint = point;
            }

        }

        void form_MouseDown(object sender, MouseEventArgs e)
        {
            if (!canMove) return;
            lastPoint = Cursor.Position;
        }

        public bool CanDragMove()
        {
            return canMove;
        }

        public void Enable()
        {
            canMove = true;
        }

        public void Disable()
        {
            canMove = false;
        }
    }
}
