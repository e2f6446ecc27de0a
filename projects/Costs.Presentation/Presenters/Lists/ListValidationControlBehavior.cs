/*
 * Tints grid rows by validation outcome and reports which failure belongs to the focused row.
 * SetValidationResult keeps the failure rows, colors each grid item of type T whose Id matches,
 * sets a summary footer and turns validation mode on; ClearValidationResult undoes each of these.
 * Only while that mode is on does a focus change raise EntityClick, carrying the failure matched
 * to the first selected element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Controls.DXGrid;
using Mirivex.Domain;
using Mirivex.UICommon;
using DevExpress.XtraGrid;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Color = System.Drawing.Color;

namespace Costs.Presentation.Presenters.Lists
{
    public class ListValidationControlBehavior<T> : IValidableListControlBehavior where T: class, IEntity
    {
        bool isValidateMode;
        private readonly DXGridView dxGridView;
        /// <summary>
        /// Alpha 128 of 255 gives a half-transparent tint; warnColor below uses the same alpha.
        /// </summary>
        Color errColor = Color.FromArgb(128, Color.Red);
        Color warnColor = Color.FromArgb(128, Color.Orange);
        List<ValidationInfoRow> validationRows = new List<ValidationInfoRow>();

        public event EventHandler<ValidationFailsEntityClickEventArgs> EntityClick = (a, b) => { };

        public ListValidationControlBehavior(DXGridView dxGridView)
        {
            this.dxGridView = dxGridView;
            dxGridView.FocusedElementChanged += DxGridView_FocusedElementChanged;
        }

        public ValidationInfoRow SelectedValidationFailItem
        {
            get
            {
                // Only the first selected element is used; no selection gives null, and so does a
                // selected row without a matching failure.
                var выделеннаяПозиция = dxGridView.GetSelection<ListElement<T>>()
                    .FirstOrDefault()?.Element;
                if (выделеннаяПозиция == null)
                    return null;
                return validationRows.FirstOrDefault(x => x.Entity.Id == выделеннаяПозиция.Id);
            }
        }         

        public void SetValidationResult(List<ValidationInfoRow> failItems)
        {
            // The caller's list is kept by reference, so ClearValidationResult empties that same
            // list.
            validationRows = failItems;

            dxGridView.ClearUserColors();
            foreach (var fail in failItems)
            {
                // Failures for entities of other types are skipped for coloring but are still
                // counted in the footer.
                if (fail.Entity is T)
                {
                    var валидная =
                        dxGridView.GetItems<ListElement<T>>()
                            .FirstOrDefault(x => x.Element.Id == fail.Entity.Id);
                    if (валидная != null)
                    {
                        // A single error message makes the row red; rows with only non-error
                        // messages get orange.
                        if (fail.Messages.Any(x => x.IsError))
                        {
                            dxGridView.SetColor(валидная, errColor);
                        }
                        else
                        {
                            dxGridView.SetColor(валидная, warnColor);
                        }
                    }
                }
            }

            var fullCount = failItems.Count;
            // Warnings are derived as total minus errors: 5 failure rows, 2 of them with any
            // error, gives 2 errors and 3 warnings.
            var errCount = failItems.Count(x => x.Messages.Any(y => y.IsError));
            // The counts are captured now, while the loaded total is read each time the footer is
            // drawn.
            dxGridView.SetBottomLabelProvider(() => $"Всего позиций {dxGridView.ВсегоЗагружено}, из них с ошибками {errCount}, с предупреждениями {fullCount - errCount}.");
            isValidateMode = true;
            dxGridView.InvalidateAll();
        }

        public void ClearValidationResult()
        {
            validationRows.Clear();
            dxGridView.ClearUserColors();
            dxGridView.SetBottomLabelProvider(null);
            isValidateMode = false;
            dxGridView.InvalidateAll();
        }

        void DxGridView_FocusedElementChanged(object sender, EventArgs e)
        {
            if (isValidateMode)
            {
                EntityClick(this, new ValidationFailsEntityClickEventArgs(SelectedValidationFailItem));
            }
        }
    }
}
