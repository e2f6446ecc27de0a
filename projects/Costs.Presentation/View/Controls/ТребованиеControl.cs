/*
 * Shows one requirement as a 30 px caption row (box, description, link) above a 50 px panel that
 * holds the requirement's text and an optional numeric field. When the user ticks the box,
 * ValueEnabled shows the lower panel and resizes the whole control, then SelectChanged reports the
 * new state. The Selected setter does the same layout work but skips the event by raising the
 * supressEvents counter. NeedValue and RequirementValueVisible work apart from each other: the
 * first enables the numeric field and the second shows it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Costs.Presentation.Presenters;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// Selectable block for one requirement or restriction of a notice: a check box with its caption and
    /// link, and below it, while ticked, the requirement's text and (where the requirement has one) its
    /// numeric value.
    /// </summary>
    internal class ТребованиеControl : XtraUserControl, IТребованиеControl
    {
        /// <summary>
        /// Height is set from these two constants, not from the children: 30 + 50 = 80 px with the
        /// text panel shown, 30 + 1 = 31 px without it.
        /// </summary>
        const int INFO_PANEL_HEIGHT = 30;
        const int COMMENT_PANEL_HEIGHT = 50;

        bool valueEnabled;
        /// <summary>
        /// A counter rather than a flag, so nested Selected sets keep events off until the
        /// outermost one returns.
        /// </summary>
        int supressEvents;

        private readonly Panel infoPanel = new Panel { Dock = DockStyle.Top, Height = INFO_PANEL_HEIGHT };
        private readonly CheckEdit selectBox = new CheckEdit { Dock = DockStyle.Left, Width = 20, Text = "" };
        private readonly LabelControl descriptionBox = new LabelControl { Dock = DockStyle.Fill };
        private readonly HyperlinkLabelControl linkLabel = new HyperlinkLabelControl { Dock = DockStyle.Right, AutoSize = true };
        protected readonly PanelControl commentPanel = new PanelControl { Dock = DockStyle.Fill };
        private readonly MemoEdit commentBox = new MemoEdit { Dock = DockStyle.Fill };
        private readonly TextEdit requirementValueEdit = new TextEdit { Dock = DockStyle.Right, Width = 100, Visible = false };

        /// <summary>
        /// Raised when the user ticks or unticks the box; setting Selected raises nothing.
        /// </summary>
        public event EventHandler<ТребованиеControlEventArgs> SelectChanged;
        public event EventHandler LinkClicked;
        public event EventHandler CommentClicked;

        public ТребованиеControl()
        {
            // In each container the Fill control is added first, because WinForms docks the
            // last-added control first; the Top, Left and Right pieces take their edges and the
            // Fill one gets what is left.
            infoPanel.Controls.Add(descriptionBox);
            infoPanel.Controls.Add(linkLabel);
            infoPanel.Controls.Add(selectBox);
            commentPanel.Controls.Add(commentBox);
            commentPanel.Controls.Add(requirementValueEdit);
            Controls.Add(commentPanel);
            Controls.Add(infoPanel);

            selectBox.CheckedChanged += (s, e) =>
            {
                if (supressEvents > 0) return;
                // Selected repeats this step itself, because this handler returns early while
                // supressEvents is above zero.
                ValueEnabled = selectBox.Checked;
                SelectChanged?.Invoke(this, new ТребованиеControlEventArgs { Checked = selectBox.Checked });
            };
            linkLabel.HyperlinkClick += (s, e) => LinkClicked?.Invoke(this, EventArgs.Empty);
            commentBox.Click += (s, e) => CommentClicked?.Invoke(this, e);
            // The control starts collapsed at 31 px with the text panel hidden.
            ValueEnabled = false;
        }

        public IТребованиеControl NeedValue(bool need)
        {
            // Only enables or disables the field; RequirementValueVisible decides whether it shows
            // at all, and it starts hidden.
            requirementValueEdit.Enabled = need;
            return this;
        }

        public IТребованиеControl LinkText(string text)
        {
            linkLabel.Text = text;
            return this;
        }

        /// <summary>
        /// Shows or hides the text (and value) part below the caption row.
        /// </summary>
        public bool ValueEnabled
        {
            get { return valueEnabled; }
            set
            {
                valueEnabled = value;
                commentPanel.Visible = value;
                Height = value ? INFO_PANEL_HEIGHT + COMMENT_PANEL_HEIGHT : INFO_PANEL_HEIGHT + 1;
            }
        }

        /// <summary>
        /// Setting this programmatically raises no SelectChanged.
        /// </summary>
        public bool Selected
        {
            get { return selectBox.Checked; }
            set
            {
                supressEvents++;
                try
                {
                    selectBox.Checked = value;
                    // Needed here because the CheckedChanged handler returns before its own
                    // ValueEnabled step while events are suppressed.
                    ValueEnabled = value;
                }
                finally
                {
                    supressEvents--;
                }
            }
        }

        public string Description
        {
            get { return descriptionBox.Text; }
            set { descriptionBox.Text = value; }
        }

        /// <summary>
        /// The requirement's text.
        /// </summary>
        public string Value
        {
            get { return commentBox.Text; }
            set { commentBox.Text = value ?? string.Empty; }
        }

        public int CommentMaxLength
        {
            get { return commentBox.Properties.MaxLength; }
            set { commentBox.Properties.MaxLength = value; }
        }

        public decimal? RequirementValue
        {
            // Parses with the current culture; empty or non-numeric text reads as null.
            get { return decimal.TryParse(requirementValueEdit.Text, out var value) ? value : (decimal?)null; }
            // Written with the current culture's format so it parses back to the same number; null
            // clears the field.
            set { requirementValueEdit.Text = value?.ToString() ?? string.Empty; }
        }

        public bool RequirementValueVisible
        {
            get { return requirementValueEdit.Visible; }
            set { requirementValueEdit.Visible = value; }
        }
    }
}
