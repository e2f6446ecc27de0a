using System;
using System.Windows.Forms;

namespace Costs.Presentation
{
    /// <summary>
    /// The main window's tray icon as one place for background notices: a balloon with a title and text; a click on
    /// the balloon runs the action given with the last notice.
    /// </summary>
    public static class GlobalNotifyIcon
    {
        private static NotifyIcon notifyIcon;
        private static Action balloonClickAction;

        public static void Init(NotifyIcon icon)
        {
            if (notifyIcon != null)
            {
                notifyIcon.BalloonTipClicked -= OnBalloonTipClicked;
            }
            notifyIcon = icon;
            if (notifyIcon != null)
            {
                notifyIcon.BalloonTipClicked += OnBalloonTipClicked;
            }
        }

        /// <summary>
        /// Shows the notice for a few seconds; does nothing before <see cref="Init"/>.
        /// </summary>
        public static void ShowMessage(string text, string title, ToolTipIcon icon, Action onClick = null)
        {
            if (notifyIcon == null)
            {
                return;
            }
            balloonClickAction = onClick;
            notifyIcon.Visible = true;
            notifyIcon.ShowBalloonTip(5000, title, text, icon);
        }

        private static void OnBalloonTipClicked(object sender, EventArgs e)
        {
            balloonClickAction?.Invoke();
        }
    }
}
