/*
 * Shows a DevExpress wait window whose client area is filled by a progress panel, which starts
 * with a default caption and description. The caption and description overrides copy the new text
 * onto that panel.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;

namespace Mirivex.Controls
{
    /// <summary>
    /// Окно ожидания программы: крутящийся индикатор с заголовком и описанием текущей операции
    /// (описание меняется через SplashScreenManager.SetWaitFormDescription).
    /// </summary>
    public class MirivexWaitForm : WaitForm
    {
        private readonly ProgressPanel progressPanel = new ProgressPanel
        {
            Dock = DockStyle.Fill,
            Caption = "Пожалуйста, подождите",
            Description = "Загрузка..."
        };

        public MirivexWaitForm()
        {
            ClientSize = new Size(260, 66);
            Controls.Add(progressPanel);
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            progressPanel.Caption = caption;
        }

        public override void SetDescription(string description)
        {
            progressPanel.Description = description;
        }
    }
}
