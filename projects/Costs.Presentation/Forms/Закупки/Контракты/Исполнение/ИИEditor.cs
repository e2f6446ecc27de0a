/*
 * Both start methods call the stage provider again, treat a null result as no stages, and copy it
 * into a list. They open the ChooseЭтап dialog only when there are two or more stages. Add builds
 * a new record on the chosen stage. Edit rewrites the stage fields of the record it was given.
 * Mode keeps whichever start method ran last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using DevExpress.XtraEditors;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    /// <summary>
    /// Creates an execution information record of a contract, or moves one to another stage: the stage is picked
    /// among the contract's stages (no choice is asked for when the contract has at most one stage). A cancelled
    /// dialog gives null.
    /// </summary>
    internal class ИИEditor : IModalEditor<ИнформацияОбИсполнении>
    {
        /// <summary>
        /// Called on every StartAdd and StartEdit, so the stage list always reflects the contract
        /// at the moment the editor starts.
        /// </summary>
        private readonly Func<IEnumerable<ЭтапИсполненияВКонтракте>> этапыProvider;

        public ИИEditor(Func<IEnumerable<ЭтапИсполненияВКонтракте>> этапыProvider)
        {
            this.этапыProvider = этапыProvider;
        }

        public EditorMode Mode { get; private set; }

        public ИнформацияОбИсполнении StartAdd()
        {
            Mode = EditorMode.Add;
            // ToList lets the provider's sequence be enumerated once, then counted and searched
            // without calling the provider again.
            var этапы = (этапыProvider() ?? Enumerable.Empty<ЭтапИсполненияВКонтракте>()).ToList();
            if (этапы.Count <= 1)
            {
                // With zero stages FirstOrDefault gives null, so the new record has no stage. With
                // one stage it is bound to that stage without asking.
                return new ИнформацияОбИсполнении(этапы.FirstOrDefault());
            }

            // Passing null makes the dialog preselect the first stage.
            var этап = ChooseЭтап(этапы, null);
            return этап == null ? null : new ИнформацияОбИсполнении(этап);
        }

        public ИнформацияОбИсполнении StartEdit(ИнформацияОбИсполнении template)
        {
            Mode = EditorMode.Edit;
            var этапы = (этапыProvider() ?? Enumerable.Empty<ЭтапИсполненияВКонтракте>()).ToList();
            if (этапы.Count <= 1)
            {
                // With at most one stage the template is returned as is; its stage fields are not
                // touched.
                return template;
            }

            // Preselects the stage the template already belongs to. If none matches, null is
            // passed and the dialog falls back to the first stage.
            var этап = ChooseЭтап(этапы, этапы.FirstOrDefault(template.IsSameЭтап));
            if (этап == null)
            {
                return null;
            }

            // The chosen stage's dates and SID are written onto the caller's own template object,
            // which is also returned.
            template.ЭтапEndDate = этап.EndDate;
            template.ЭтапSID = этап.SID;
            template.ЭтапStartDate = этап.StartDate;
            return template;
        }

        private static ЭтапИсполненияВКонтракте ChooseЭтап(IList<ЭтапИсполненияВКонтракте> этапы, ЭтапИсполненияВКонтракте selected)
        {
            using (var form = new XtraForm { Text = "Этап исполнения контракта", Width = 420, Height = 140, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
                combo.Items.AddRange(этапы.Cast<object>().ToArray());
                // First() cannot throw here: both callers reach this method only with at least two
                // stages.
                combo.SelectedItem = selected ?? этапы.First();
                var okButton = new SimpleButton { Text = "ОК", DialogResult = DialogResult.OK };
                var cancelButton = new SimpleButton { Text = "Отмена", DialogResult = DialogResult.Cancel };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                buttons.Controls.Add(cancelButton);
                buttons.Controls.Add(okButton);
                form.Controls.Add(combo);
                form.Controls.Add(buttons);
                // Enter confirms and Esc cancels.
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;
                // The as cast yields null if nothing is selected, so an empty selection looks the
                // same as a cancel.
                return form.ShowDialog() == DialogResult.OK ? combo.SelectedItem as ЭтапИсполненияВКонтракте : null;
            }
        }
    }
}
