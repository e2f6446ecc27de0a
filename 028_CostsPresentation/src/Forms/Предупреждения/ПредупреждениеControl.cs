using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.Предупреждения
{
    /// <summary>
    /// A small warning strip: a text, a link that runs the given action and a close button (CloseClicked; the owner
    /// hides the strip).
    /// </summary>
    public class ПредупреждениеControl : XtraUserControl
    {
        private readonly LabelControl textLabel = new LabelControl { Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None };
        private readonly LinkLabel link = new LinkLabel { Dock = DockStyle.Right, AutoSize = true, TextAlign = ContentAlignment.MiddleCenter };
        private readonly SimpleButton closeButton = new SimpleButton { Dock = DockStyle.Right, Text = "×", Width = 24 };
        private Action linkAction;

        public event EventHandler CloseClicked;

        public ПредупреждениеControl()
        {
            BackColor = Color.FromArgb(255, 249, 196);
            Controls.Add(textLabel);
            Controls.Add(link);
            Controls.Add(closeButton);
            link.LinkClicked += (s, e) => linkAction?.Invoke();
            closeButton.Click += (s, e) => CloseClicked?.Invoke(this, EventArgs.Empty);
        }

        public void Init(string text, string linkText, Action linkAction)
        {
            textLabel.Text = text;
            link.Text = linkText;
            this.linkAction = linkAction;
            Visible = true;
        }
    }
}
