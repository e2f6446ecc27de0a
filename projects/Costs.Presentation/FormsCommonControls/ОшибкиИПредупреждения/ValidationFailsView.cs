/*
 * Flattens validation rows into one list line per message, with each line keeping a reference to
 * its row. Double-click and SelectedValidationFailItem both go from the selected line back to that
 * row. SetValidationResult replaces the whole list and the title on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Domain;

namespace Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения
{
    /// <summary>
    /// A title and one line per validation message (errors first), each line led by the caption of the entity it is
    /// about. Double-clicking a line raises EntityClick with its row; the selected line's row is the selected item.
    /// </summary>
    public class ValidationFailsView : XtraUserControl, IValidationFailsView
    {
        private readonly LabelControl titleLabel = new LabelControl { Dock = DockStyle.Top };
        /// <summary>
        /// The horizontal scrollbar shows the ends of long message lines instead of cutting them
        /// off.
        /// </summary>
        private readonly ListBox messagesList = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };

        public event EventHandler<ValidationFailsEntityClickEventArgs> EntityClick;

        public ValidationFailsView()
        {
            // The Fill list is added before the Top title, so the title is docked first and the
            // list fills the space under it.
            Controls.Add(messagesList);
            Controls.Add(titleLabel);
            messagesList.DoubleClick += (s, e) =>
            {
                // A double-click with no selected line raises nothing.
                var row = SelectedValidationFailItem;
                if (row != null)
                {
                    EntityClick?.Invoke(this, new ValidationFailsEntityClickEventArgs(row));
                }
            };
        }

        public string Title
        {
            get => titleLabel.Text;
            set => titleLabel.Text = value;
        }

        /// <summary>
        /// Null when no line is selected.
        /// </summary>
        public ValidationInfoRow SelectedValidationFailItem => (messagesList.SelectedItem as Line)?.Row;

        public void SetValidationResult(List<ValidationInfoRow> failItems, string title)
        {
            Title = title ?? "";
            // BeginUpdate/EndUpdate repaint the list once instead of once per added line.
            messagesList.BeginUpdate();
            messagesList.Items.Clear();
            // A null list or null Messages counts as empty, so a row without messages adds no
            // line. OrderBy is stable, so the original order is kept inside errors and inside
            // warnings: for rows A (warning) and B (error), B's line comes first, then A's.
            var lines = (failItems ?? new List<ValidationInfoRow>())
                .SelectMany(row => (row.Messages ?? new List<MessageInfo>()).Select(message => new Line(row, message)))
                .OrderBy(x => x.Message.IsError ? 0 : 1);
            foreach (var line in lines)
            {
                messagesList.Items.Add(line);
            }
            messagesList.EndUpdate();
        }

        private class Line
        {
            public Line(ValidationInfoRow row, MessageInfo message)
            {
                Row = row;
                Message = message;
            }

            public ValidationInfoRow Row { get; }

            public MessageInfo Message { get; }

            /// <summary>
            /// ListBox shows this text: caption X with message Y reads "X: Y", and an empty caption
            /// leaves just Y.
            /// </summary>
            public override string ToString() => string.IsNullOrEmpty(Row.Caption) ? Message.Message : Row.Caption + ": " + Message.Message;
        }
    }
}
