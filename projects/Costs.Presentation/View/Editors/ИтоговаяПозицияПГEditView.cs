/*
 * Editor for a summary plan-schedule position, built in code rather than by a designer. Three
 * top-docked fields (number, special-position number, ИКЗ) sit in a 130-pixel panel over a list
 * control that fills the rest of the window. Each editor is wrapped in a data source. The payment
 * plan list is exposed twice: once as its concrete wrapper type and once as the plain data source
 * that the mapping interface needs, and both are the same object.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain.ПГ;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.ListControls;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// The edit view of a summary (special) position of the plan-schedule: its number, the special position's number,
    /// the ИКЗ and the position's payment plan.
    /// </summary>
    public interface IИтоговаяПозицияПГEditView : IEditorView, IИтоговаяПозицияПГMappingView
    {
    }

    /// <summary>
    /// OK/Cancel dialog for a summary position of the plan-schedule; the payment plan list is filled by the factory.
    /// </summary>
    public class ИтоговаяПозицияПГEditView : EditorView, IИтоговаяПозицияПГEditView
    {
        /// <summary>
        /// The fields are created with the instance and docked at the top, so the constructor only
        /// has to add them to a parent.
        /// </summary>
        private readonly SpinEdit номерSpinEdit = new SpinEdit { Dock = DockStyle.Top };
        private readonly TextEdit номерОсобойППГTextEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit икзTextEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly ПланОплатыОсобойППГListControl планОплатыListControl = new ПланОплатыОсобойППГListControl { Dock = DockStyle.Fill };

        /// <summary>
        /// WinForms docks the control added last first, so the last Top control ends up highest.
        /// That is why each label is added after its editor: from the top down the panel reads
        /// "Номер", spin edit, "Номер особой позиции", text edit, "ИКЗ", text edit.
        /// </summary>
        public ИтоговаяПозицияПГEditView()
        {
            Name = "ИтоговаяПозицияПГEditView";
            Text = "Итоговая позиция плана-графика";
            ClientSize = new Size(800, 500);

            var fields = new Panel { Dock = DockStyle.Top, Height = 130 };
            fields.Controls.Add(икзTextEdit);
            fields.Controls.Add(new LabelControl { Text = "ИКЗ", Dock = DockStyle.Top });
            fields.Controls.Add(номерОсобойППГTextEdit);
            fields.Controls.Add(new LabelControl { Text = "Номер особой позиции", Dock = DockStyle.Top });
            fields.Controls.Add(номерSpinEdit);
            fields.Controls.Add(new LabelControl { Text = "Номер", Dock = DockStyle.Top });
            Controls.Add(планОплатыListControl);
            Controls.Add(fields);
            // Moving the Fill list to the front makes it dock last, so it takes only the space
            // below the 130-pixel fields panel instead of lying under it.
            планОплатыListControl.BringToFront();

            Номер = new IntDataSource(номерSpinEdit);
            НомерОсобойППГ = new StringDataSourceEx(номерОсобойППГTextEdit);
            ИКЗ = new StringDataSourceEx(икзTextEdit);
            ПланОплатыОсобойППГWrapper = new DataSourceWrapperBad<ISet<ПланОплатыОсобойППГ>, ПланОплатыОсобойППГListControl>(планОплатыListControl);
        }

        /// <summary>
        /// Exposes the wrapper with its concrete type, so the list control it holds can be reached
        /// through this property.
        /// </summary>
        public DataSourceWrapperBad<ISet<ПланОплатыОсобойППГ>, ПланОплатыОсобойППГListControl> ПланОплатыОсобойППГWrapper { get; }

        /// <summary>
        /// Returns the same wrapper object, typed as the set data source that the mapping interface
        /// expects.
        /// </summary>
        public IDataSource<ISet<ПланОплатыОсобойППГ>> ПланОплатыОсобойППГ => ПланОплатыОсобойППГWrapper;

        public IDataSource<string> ИКЗ { get; }

        public IDataSource<string> НомерОсобойППГ { get; }

        public IDataSource<int> Номер { get; }
    }
}
