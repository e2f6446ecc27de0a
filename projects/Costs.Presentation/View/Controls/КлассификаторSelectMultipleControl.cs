/*
 * Holds the chosen classifier elements as its own IDataSource value and shows their codes. Each
 * click gets a fresh lookup presenter from КлассификаторPresenterCreator, and a choice made there
 * replaces the value and raises ValueChanged before the lookup closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Decree.Dictionary.Interfaces;
using DevExpress.XtraEditors;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// Picks several classifier elements (the notice's ОКВЭД codes): the chosen codes are shown in a read-only box,
    /// the "..." button opens the classifier made by КлассификаторPresenterCreator as a lookup with the current
    /// elements selected, and the elements chosen there become the value.
    /// </summary>
    public class КлассификаторSelectMultipleControl : XtraUserControl, IDataSource<List<IЭлементСправочника>>
    {
        private readonly TextEdit codesTextEdit = new TextEdit { Dock = DockStyle.Fill };
        private readonly SimpleButton lookupButton = new SimpleButton { Dock = DockStyle.Right, Text = "...", Width = 24 };
        private List<IЭлементСправочника> value = new List<IЭлементСправочника>();

        public event ValueActionHandler<List<IЭлементСправочника>> ValueChanged;
        public event EventHandler ValueSet;

        public Func<КлассификаторPresenter> КлассификаторPresenterCreator { get; set; }

        public КлассификаторSelectMultipleControl()
        {
            codesTextEdit.Properties.ReadOnly = true;
            Controls.Add(codesTextEdit);
            Controls.Add(lookupButton);
            Height = 20;
            lookupButton.Click += LookupButtonClick;
        }

        public List<IЭлементСправочника> Value
        {
            get => value;
            set
            {
                // Null becomes an empty list, so Value is never null; codes are joined like "A;
                // B". Setting raises ValueSet but not ValueChanged, which needs FireValueChanged.
                this.value = value ?? new List<IЭлементСправочника>();
                codesTextEdit.Text = string.Join("; ", this.value.Select(x => x.Код));
                ValueSet?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Any list is accepted, so validation never fails and ShowUserValidationResult has nothing
        /// to show.
        /// </summary>
        public bool IsValid => true;

        public void ResetToDefault()
        {
            Value = new List<IЭлементСправочника>();
        }

        public void ShowUserValidationResult()
        {
        }

        public void FireValueChanged()
        {
            ValueChanged?.Invoke(this, new ValueEventArgs<List<IЭлементСправочника>>(ValueState<List<IЭлементСправочника>>.Valid(Value)));
        }

        private void LookupButtonClick(object sender, EventArgs e)
        {
            // Without a creator the button does nothing.
            if (КлассификаторPresenterCreator == null)
            {
                return;
            }
            var presenter = КлассификаторPresenterCreator();
            presenter.ЭлементChosen += (s, args) =>
            {
                Value = args.Value;
                FireValueChanged();
                presenter.CloseView();
            };
            // The lookup gets a separate copy of the list with the current elements, so its
            // changes reach Value only through ЭлементChosen.
            presenter.RunAsLookup(Value.ToList());
        }
    }
}
