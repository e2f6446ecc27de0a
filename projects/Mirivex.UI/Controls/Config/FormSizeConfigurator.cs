using System.Drawing;
using System.Windows.Forms;

namespace Mirivex.Controls.Config
{
    /// <summary>
    /// Saves the form's size into its FormConfig and restores it from there.
    /// A minimized or maximized form keeps the size it has in the normal state.
    /// </summary>
    public class FormSizeConfigurator : IConfigurable
    {
        private readonly Form form;

        public FormSizeConfigurator(Form form)
        {
            this.form = form;
        }

        public virtual void WriteToConfig(FormConfig config)
        {
            config.Size = form.WindowState == FormWindowState.Normal ? form.Size : form.RestoreBounds.Size;
        }

        public virtual void ApplyFromConfig(FormConfig config)
        {
            // An empty size means the form was never saved: it keeps its designer size.
            if (config.Size.Width <= 0 || config.Size.Height <= 0)
                return;
            form.Size = FitToScreen(config.Size);
        }

        private static Size FitToScreen(Size size)
        {
            var area = Screen.PrimaryScreen.WorkingArea;
            return new Size(System.Math.Min(size.Width, area.Width), System.Math.Min(size.Height, area.Height));
        }
    }
}
