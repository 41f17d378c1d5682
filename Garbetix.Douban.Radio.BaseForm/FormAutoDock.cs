using System.Windows.Forms;
using Garbetix.Douban.Radio.Assist;

namespace Garbetix.Douban.Radio.BaseForm
{
    /// <summary>
    /// Decides, on each tick of the dock timer, whether the form slides off an edge or comes back
    /// out, leaving a strip on screen.
    /// </summary>
    public class FormAutoDock
    {
        public const int DockTop = 18;
        public const int DockSide = 22;

        /// <summary>
        /// Acts only while CurrentState is Normal, so a window hidden to the tray or minimized off
        /// screen is left where it is; the timer is stopped during the move so a tick
        /// cannot re-enter, and is restarted at the end whichever branch ran.
        /// </summary>
        public static void SideHideOrShow(DoubanForm dockableForm, Timer dockTimer)
        {
            if (dockableForm.CurrentState == RadioState.Normal)
            {

                dockTimer.Stop();
                // Cursor over the form brings it back; the longer 1500 ms interval gives the user
                // time before the next hide check.
                if (Cursor.Position.X > dockableForm.Left - 1 && Cursor.Position.X < dockableForm.Right && Cursor.Position.Y > dockableForm.Top - 1 && Cursor.Position.Y < dockableForm.Bottom)
                {
                    ResetDockForm(dockableForm);
                    dockTimer.Interval = 1500;
                }
                else if (dockableForm.FormTopMost)
                {
                    // The top edge wins only when the form is clear of both side edges, so a form
                    // in a corner docks to the side instead.
                    if (dockableForm.Top <= 4 && dockableForm.Left > 5 && dockableForm.Left < Screen.PrimaryScreen.WorkingArea.Width - dockableForm.Width)
                    {
                        dockableForm.OnDock(DockType.Top);
                        // Leaves the bottom DockTop + 1 = 19 pixels on screen, e.g. Height 120 gives
                        // Top -101.
                        dockableForm.Top = DockTop + 1 - dockableForm.Height;

                        if (dockableForm.Left <= 4)
                        {
                            dockableForm.Left = -5;
                        }
                        else if (dockableForm.Left + dockableForm.Width >= Screen.PrimaryScreen.WorkingArea.Width - 4)
                        {
                            dockableForm.Left = Screen.PrimaryScreen.WorkingArea.Width - dockableForm.Width + 5;
                        } 
                    }
                    else if (dockableForm.Left <= 4)
                    {
                        dockableForm.OnDock(DockType.Left);
                        // Leaves DockSide + 1 = 23 pixels visible at the left edge, e.g. Width 300
                        // gives Left -277.
                        dockableForm.Left = DockSide + 1 - dockableForm.Width;
                        dockableForm.FormBorderStyle = FormBorderStyle.None;
                    }
                    else if (dockableForm.Left + dockableForm.Width >= Screen.PrimaryScreen.WorkingArea.Width - 4)
                    {
                        dockableForm.OnDock(DockType.Right);
                        // Leaves DockSide - 1 = 21 pixels visible at the right edge of the primary
                        // working area.
                        dockableForm.Left = Screen.PrimaryScreen.WorkingArea.Width - DockSide + 1;
                    }
                    // Hidden or not, the next check runs after 500 ms unless the cursor branch set
                    // 1500.
                    dockTimer.Interval = 500;
                }
                dockTimer.Start();
            }
        }

        /// <summary>
        /// Pulls a docked form fully back inside the primary working area on the edge it was hidden
        /// behind, then clears the dock state in every case.
        /// </summary>
        public static void ResetDockForm(DoubanForm dockableForm)
        {
            // The top dock may have moved Left up to 5 pixels past the right edge, so that place
            // still counts as docked at the top.
            if (dockableForm.Top <= 0 && dockableForm.Left > 5 && dockableForm.Left <= Screen.PrimaryScreen.WorkingArea.Width - dockableForm.Width + 5)
            {

                dockableForm.Top = 0;
                dockableForm.OnDock(DockType.None);

            }
            else if (dockableForm.Left <= 0)
            {
                dockableForm.Left = 0;
                dockableForm.OnDock(DockType.None);
            }
            else if (dockableForm.Left + dockableForm.Width >= Screen.PrimaryScreen.WorkingArea.Width)
            {
                dockableForm.Left = Screen.PrimaryScreen.WorkingArea.Width - dockableForm.Width;
                dockableForm.OnDock(DockType.None);
            }
            else
            {
                dockableForm.OnDock(DockType.None);
            }


        }

    }
}
