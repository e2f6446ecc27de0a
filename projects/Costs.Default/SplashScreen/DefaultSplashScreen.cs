/*
 * Builds a fixed-size white form with the product name, version, license text, current start phase
 * and a 0–100 progress bar, all placed by absolute bounds in the constructor. Commands reach
 * ProcessCommand, which first passes them to the base class and then reacts only to
 * CostsSplashScreenCmd values: ShowLicense fills the license label, and UpdateLoadState shows the
 * phase description and moves the bar. HideProgressBar removes the bar and phase text together.
 * The version text comes from GetExecutingAssemblyInfoVersion, or from the assembly version if
 * that call throws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.Licensing;
using Costs.Presentation.Rebranding.SplashScreen;
using Mirivex.Clr.Standard;

namespace Costs.Default.SplashScreen
{
    /// <summary>
    /// Заставка программы (она же окно "О программе"): название, версия, текущий этап запуска
    /// с полосой хода и, когда сервер её сообщил, сведения о лицензии.
    /// </summary>
    public class DefaultSplashScreen : CostsSplashScreenBase
    {
        private readonly Label productLabel;
        private readonly Label versionLabel;
        private readonly Label phaseLabel;
        private readonly Label licenseLabel;
        private readonly ProgressBar progressBar;

        public DefaultSplashScreen()
        {
            BackColor = Color.White;
            ClientSize = new Size(522, 331);
            productLabel = new Label { Text = "Эконом-Эксперт", Font = new Font(FontFamily.GenericSansSerif, 20f, FontStyle.Bold), AutoSize = false, Bounds = new Rectangle(20, 30, 480, 50) };
            // The version is read once here, so the label does not change while the form lives.
            versionLabel = new Label { Text = "Версия " + SafeVersion(), AutoSize = false, Bounds = new Rectangle(22, 85, 480, 20) };
            licenseLabel = new Label { AutoSize = false, Bounds = new Rectangle(22, 115, 480, 120) };
            phaseLabel = new Label { AutoSize = false, Bounds = new Rectangle(22, 260, 480, 20) };
            progressBar = new ProgressBar { Bounds = new Rectangle(22, 285, 478, 16), Minimum = 0, Maximum = 100 };
            Controls.AddRange(new Control[] { productLabel, versionLabel, licenseLabel, phaseLabel, progressBar });
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
            // Commands of any other enum type are left to the base call above.
            if (!(cmd is CostsSplashScreenCmd command))
                return;
            switch (command)
            {
                case CostsSplashScreenCmd.ShowLicense:
                    // An arg that is not a License becomes null through as, which clears the
                    // license text.
                    ShowLicense(arg as License);
                    break;
                case CostsSplashScreenCmd.UpdateLoadState:
                    // An arg of any other type leaves the phase label and bar unchanged.
                    if (arg is StartProgramLoadState state)
                    {
                        // The clamp below matters because ProgressBar.Value throws outside
                        // Minimum..Maximum; a phase value of 120 shows as 100 and a negative one
                        // as 0.
                        phaseLabel.Text = state.Phase.GetDescription();
                        // Phases are numbered as the percentage of the start they close.
                        progressBar.Value = Math.Max(0, Math.Min(100, (int)state.Phase));
                    }
                    break;
            }
        }

        public override void ShowLicense(License license)
        {
            // A null license empties the label, so license details shown earlier do not stay on
            // screen.
            if (license == null)
            {
                licenseLabel.Text = "";
                return;
            }
            // Lines are joined with CRLF, and the date prints as two-digit day and month and
            // four-digit year, separated by dots.
            licenseLabel.Text = $"Лицензия: {license.Name}\r\nИНН: {license.ИНН}\r\nСрок работы: до {license.RunExpirationDate:dd.MM.yyyy}";
        }

        public override void HideProgressBar()
        {
            progressBar.Visible = false;
            // The phase label is hidden with the bar so no stale phase text remains.
            phaseLabel.Visible = false;
        }

        private static string SafeVersion()
        {
            try
            {
                return GetExecutingAssemblyInfoVersion();
            }
            catch (Exception)
            {
                return typeof(DefaultSplashScreen).Assembly.GetName().Version.ToString(3);
            }
        }
    }
}
