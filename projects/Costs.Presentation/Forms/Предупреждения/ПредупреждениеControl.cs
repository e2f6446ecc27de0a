namespace Costs.Presentation.Forms.Предупреждения
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Warning strip: a text, a link that runs the given action, and a close button that raises
    /// CloseClicked (the host decides whether to hide the strip).
    /// </summary>
    public class ПредупреждениеControl : XtraUserControl
    {
        private readonly LabelControl textLabel;
        private readonly HyperlinkLabelControl link;
        private readonly SimpleButton closeButton;
        private Action linkAction;

        public event EventHandler CloseClicked;

        public ПредупреждениеControl()
        {
            textLabel = new LabelControl { Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None };
            link = new HyperlinkLabelControl { Dock = DockStyle.Right };
            closeButton = new SimpleButton { Dock = DockStyle.Right, Text = "×", Width = 24 };
            BackColor = Color.LightYellow;
            Controls.Add(textLabel);
            Controls.Add(link);
            Controls.Add(closeButton);
            link.Click += (s, e) => linkAction?.Invoke();
            closeButton.Click += (s, e) => CloseClicked?.Invoke(this, EventArgs.Empty);
        }

        public void Init(string text, string linkText, Action onLinkClick)
        {
            textLabel.Text = text;
            link.Text = linkText;
            linkAction = onLinkClick;
            Visible = true;
        }
    }
}
