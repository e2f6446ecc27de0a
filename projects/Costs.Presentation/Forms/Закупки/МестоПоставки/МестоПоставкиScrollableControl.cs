/*
 * Stacks delivery place rows vertically inside a scrollable panel, starting with the
 * designer-created default row. That row has no delete button and is never removed by Clear. The
 * private list holds the rows in display order; each add or remove repositions them by Y, and each
 * removal raises МестоПоставкиControlRemoved. The two flags are pushed to every row when they
 * change and to each new row when it is created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.Закупки.МестоПоставки
{
    public partial class МестоПоставкиScrollableControl : DevExpress.XtraEditors.XtraUserControl
    {
        public event EventHandler<МестоПоставкиControl> МестоПоставкиControlRemoved;

        public IEnumerable<МестоПоставкиControl> МестоПоставкиControlList => _местоПоставкиControlList;

        public МестоПоставкиControl DefaultМестоПоставкиControl => defaultМестоПоставкиControl;

        bool _useГар;
        public bool UseГар
        {
            get => _useГар;
            set
            {
                // Setting the current value again skips the pass over all rows.
                if(_useГар == value)
                    return;

                _useГар = value;
                UpdateVisibilities();
            }
        }

        bool _useПоставкаНеВРФ;
        public bool UseПоставкаНеВРФ
        {
            get => _useПоставкаНеВРФ;
            set
            {
                if(_useПоставкаНеВРФ == value)
                    return;

                _useПоставкаНеВРФ = value;
                UpdateVisibilities();
            }
        }

        private readonly List<МестоПоставкиControl> _местоПоставкиControlList = new List<МестоПоставкиControl>();

        public МестоПоставкиScrollableControl()
        {
            InitializeComponent();

            DefaultМестоПоставкиControl.SetDeleteButtonVisible(false);

            _местоПоставкиControlList.Add(DefaultМестоПоставкиControl);
        }

        public void Clear()
        {
            // Walks from the end down to index 1, because each removal shifts the later items.
            // Index 0, the default row, stays.
            for(int i = _местоПоставкиControlList.Count - 1; i > 0; i--)
                RemoveМестоПоставкиControl(_местоПоставкиControlList[i]);
        }

        public МестоПоставкиControl AddМестоПоставкиControl()
        {
            var l_result = new МестоПоставкиControl();

            // A new row takes the current GALLAVO and not-in-Russia settings.
            l_result.SetГарInsteadOfКладрVisible(_useГар);
            l_result.SetПоставкаНеВРФVisible(_useПоставкаНеВРФ);

            l_result.DeleteClicked += (s, e) =>
                RemoveМестоПоставкиControl(s as МестоПоставкиControl);

            xtraScrollableControl.Controls.Add(l_result);
            _местоПоставкиControlList.Add(l_result);

            UpdateМестоПоставкиControlYLocations();

            return l_result;
        }

        private void RemoveМестоПоставкиControl(МестоПоставкиControl местоПоставкиControl)
        {
            _местоПоставкиControlList.Remove(местоПоставкиControl);

            xtraScrollableControl.Controls.Remove(местоПоставкиControl);

            UpdateМестоПоставкиControlYLocations();

            // Raised only after the row has left both the list and the panel, so subscribers see
            // the final layout.
            МестоПоставкиControlRemoved?.Invoke(this, местоПоставкиControl);
        }

        private void UpdateМестоПоставкиControlYLocations()
        {
            // Each row sits below the previous row's bottom margin plus its own top margin. With
            // margins of 3 and a height of 130, the first top is 3 and the second is 3 + 130 + 3 +
            // 3 = 139.
            int l_Top = 0;

            foreach(var control in _местоПоставкиControlList)
            {
                l_Top += control.Margin.Top;
                control.Location = new System.Drawing.Point(control.Margin.Left, l_Top);
                l_Top += control.Size.Height + control.Margin.Bottom;
            }
        }

        private void UpdateVisibilities()
        {
            foreach(var mestoPostavkiControl in _местоПоставкиControlList)
            {
                mestoPostavkiControl.SetГарInsteadOfКладрVisible(_useГар);
                mestoPostavkiControl.SetПоставкаНеВРФVisible(_useПоставкаНеВРФ);
            }
        }
    }
}
