/*
 * Shows a title over a list of message lines, fed either by entity validation messages or by an
 * errors event. Both entry points build their lines and pass them to Show, which replaces the old
 * title and every old line. Errors come first by sorting on a 0/1 key, and because OrderBy is
 * stable each group keeps its given order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.СообщенияВалидации;
using DevExpress.XtraEditors;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.MainForm.ОшибкиИПредупреждения
{
    /// <summary>
    /// The main form's "errors and warnings" panel: a title and one line per validation message, errors first.
    /// </summary>
    public class ValidationMessagesControl : XtraUserControl, IValidationFailsView2
    {
        private readonly LabelControl titleLabel = new LabelControl { Dock = DockStyle.Top };
        private readonly ListBox messagesList = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };

        public ValidationMessagesControl()
        {
            // The Fill list is added before the Top label because the control added last is docked
            // first. Swapped, the list would take the whole area and cover the label.
            Controls.Add(messagesList);
            Controls.Add(titleLabel);
        }

        public void SetValidationResult(IEnumerable<EntityValidationMessage> failItems, string title)
        {
            // A null failItems shows the title over an empty list. Example: Warning A, Error B,
            // Warning C are shown as B, A, C.
            Show(title, (failItems ?? Enumerable.Empty<EntityValidationMessage>())
                .OrderBy(x => x.Severity == EntityValidationMessageSeverity.Error ? 0 : 1)
                .Select(x => x.Text));
        }

        /// <summary>
        /// Lists the messages an errors event carries: those of its validation results and, per entity, those of its
        /// failed checks.
        /// </summary>
        public void SetErrors(ErrorsEventArgs args)
        {
            var items = new List<ValidationResult.ValidationResultItem>();
            if (args.ValidationResults?.Results != null)
            {
                items.AddRange(args.ValidationResults.Results.Where(x => x?.Items != null).SelectMany(x => x.Items));
            }
            var lines = items
                .OrderBy(x => x.ErrorType == ValidationResult.ErrorType.Error ? 0 : 1)
                .Select(x => x.Message)
                .ToList();
            if (args.FailsResult != null)
            {
                foreach (var entityResult in args.FailsResult.EntitiesValidationResults)
                {
                    // Entity lines go after the sorted ones, unsorted, each as the entity's text,
                    // a colon and the message. An entity with no ValidationResult or no Items adds
                    // nothing.
                    foreach (var item in entityResult.ValidationResult?.Items ?? new List<ValidationResult.ValidationResultItem>())
                    {
                        lines.Add(entityResult.Entity + ": " + item.Message);
                    }
                }
            }
            Show(args.Title, lines);
        }

        private void Show(string title, IEnumerable<string> lines)
        {
            // A null title or a null line is shown as empty text, and drawing is suspended while
            // the list is refilled.
            titleLabel.Text = title ?? "";
            messagesList.BeginUpdate();
            messagesList.Items.Clear();
            foreach (var line in lines)
            {
                messagesList.Items.Add(line ?? "");
            }
            messagesList.EndUpdate();
        }
    }
}
