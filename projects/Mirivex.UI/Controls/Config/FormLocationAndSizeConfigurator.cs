using System.Drawing;
using System.Windows.Forms;

namespace Mirivex.Controls.Config
{
    /// <summary>
    /// Saves the form's size and location into its FormConfig and restores both;
    /// a saved location that lies off every screen is not applied.
    /// </summary>
    public class FormLocationAndSizeConfigurator : FormSizeConfigurator
    {
        private readonly Form form;

        public FormLocationAndSizeConfigurator(Form form) : base(form)
        {
            this.form = form;
        }

        public override void WriteToConfig(FormConfig config)
        {
            base.WriteToConfig(config);
            config.Location = form.WindowState == FormWindowState.Normal ? form.Location : form.RestoreBounds.Location;
        }

        public override void ApplyFromConfig(FormConfig config)
        {
            base.ApplyFromConfig(config);
            if (config.Size.Width <= 0 || config.Size.Height <= 0)
                return;
            var bounds = new Rectangle(config.Location, form.Size);
            foreach (var screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(bounds))
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = config.Location;
                    return;
                }
            }
        }
    }
}
