/*
 * Slides a topmost form mostly off the primary screen's working area when it rests within a few
 * pixels of the top, left or right edge, and brings it back while the cursor is over it.
 * SideHideOrShow only acts in the Normal state: it stops the given timer, restores through
 * ResetDockForm or hides, then restarts the timer at 1500 ms after a restore or 500 ms after a
 * hide attempt. dockFormHeight is passed by reference between calls; it holds the height saved
 * before hiding, and zero means nothing is saved.
 */
using System.Windows.Forms;
using Garbetix;
using System.Web;

namespace Garbetix.Douban.Radio.Assist
{
    public class FormAutoDock
    {
        /// <summary>
        /// A top-docked form keeps DockTop + 1 rows visible: with Height 120, Top becomes 19 - 120
        /// = -101, leaving rows 0 to 18 on screen.
        /// </summary>
        public const int DockTop = 18;
        /// <summary>
        /// A left-docked form keeps DockSide + 1 = 23 columns visible; a right-docked form keeps
        /// 21, since its Left is set to working width - 21.
        /// </summary>
        public const int DockSide = 22;

        public static void SideHideOrShow(DoubanForm dockableForm, ref int dockFormHeight, Timer dockTimer)
        {
            if (dockableForm.CurrentState == RadioState.Normal)
            {
                dockTimer.Stop();
                // This test treats X from Left up to Right - 1 as inside, because X > Left - 1 is
                // the same as X >= Left.
                if (
                    (
                        Cursor.Position.X > (dockableForm.Left - 1)
                        && (Cursor.Position.X < dockableForm.Right)
                        && (Cursor.Position.Y > (dockableForm.Top - 1))
                        && (Cursor.Position.Y < dockableForm.Bottom)
                     ))
                {
                    ResetDockForm(dockableForm, ref dockFormHeight);
                    dockTimer.Interval = 1500;
                }
                else if (dockableForm.FormTopMost)
                {
                    // The height is saved only once, so later hides don't overwrite it before a
                    // restore uses it.
                    if (dockFormHeight < 1)
                    {
                        dockFormHeight = dockableForm.Height;
                    }
                    if ((dockableForm.Top <= 4) && (dockableForm.Left > 5)
                        && (dockableForm.Left < (Screen.PrimaryScreen.WorkingArea.Width - dockableForm.Width)))
                    {
                        dockableForm.OnDock(DockType.Top);
                        dockableForm.Top = (DockTop + 1) - dockableForm.Height;
                        if (dockableForm.Left <= 4)
                        {
                            dockableForm.Left = -5;
                        }
                        else if ((dockableForm.Left + dockableForm.Width) >= (Screen.PrimaryScreen.WorkingArea.Width - 4))
                        {
                            dockableForm.Left = (Screen.PrimaryScreen.WorkingArea.Width - dockableForm.Width) + 5;
                        }
                    }
                    else if (dockableForm.Left <= 4)
                    {
                        dockableForm.OnDock(DockType.Left);
                        dockableForm.Left = (DockSide + 1) - dockableForm.Width;
                        dockableForm.FormBorderStyle = FormBorderStyle.None;
                    }
                    else if ((dockableForm.Left + dockableForm.Width) >= (Screen.PrimaryScreen.WorkingArea.Width - 4))
                    {
                        dockableForm.OnDock(DockType.Right);
                        dockableForm.Left = (Screen.PrimaryScreen.WorkingArea.Width - DockSide) + 1;
                    }
                    dockTimer.Interval = 500;
                }
                dockTimer.Start();
            }
        }

        public static void ResetDockForm(DoubanForm dockableForm, ref int dockFormHeight)
        {
            // The checks run in order top, left, right, so a form off the top and the left is only
            // moved back at the top.
            if ((dockableForm.Top <= 0) && (dockableForm.Left > 5)
                && (dockableForm.Left < (Screen.PrimaryScreen.WorkingArea.Width - dockableForm.Width)))
            {
                dockableForm.Top = 0;
                dockableForm.OnDock(DockType.None);
            }
            else if (dockableForm.Left <= 0)
            {
                dockableForm.Left = 0;
                dockableForm.OnDock(DockType.None);
            }
            else if ((dockableForm.Left + dockableForm.Width) >= Screen.PrimaryScreen.WorkingArea.Width)
            {
                dockableForm.Left = Screen.PrimaryScreen.WorkingArea.Width - dockableForm.Width;
                dockableForm.OnDock(DockType.None);
            }
            else
            {
                // The saved height is restored only when no edge check matched, and it is then
                // zeroed so the next hide saves a fresh value.
                if (dockFormHeight > 0)
                {
                    dockableForm.Height = dockFormHeight;
                    dockFormHeight = 0;
                    dockableForm.OnDock(DockType.None);
                }
            }
        }
    }
}
