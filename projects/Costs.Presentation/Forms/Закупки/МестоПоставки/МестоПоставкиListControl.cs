/*
 * Edits a list of delivery places, each one a row held by the scrollable child control, and
 * exposes them both as a collection data source and as three autocomplete sources. Each row's memo
 * and two text editors join the matching ControlCollectionAutoComplete when the row appears, and
 * leave it when the child reports the row's removal, so the three sets track the visible rows.
 * Reading returns only rows with IsNotEmpty set. Writing clears down to the single default row,
 * adds rows up to the input count and fills them in Id order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Costs.Controls;
using Costs.Domain.Закупки;
using Mirivex.UICommon;



namespace Costs.Presentation.Forms.Закупки.МестоПоставки
{           
    public partial class МестоПоставкиListControl : DevExpress.XtraEditors.XtraUserControl, IAutoCompleteDataSourceContainer,
        ICollectionDataSourceConsumer<МестоПоставкиИКодКладр>
    {
        private readonly ControlCollectionAutoComplete<DevExpress.XtraEditors.MemoEdit> _местоПоставкиControlCollectionAutoComplete =
            new ControlCollectionAutoComplete<DevExpress.XtraEditors.MemoEdit>("местоПоставкиMemoEdit");

        private readonly ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit> _кодКладрControlCollectionAutoComplete =
            new ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit>("кодКладрTextEdit");

        private readonly ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit> _кодГарControlCollectionAutoComplete =
            new ControlCollectionAutoComplete<DevExpress.XtraEditors.TextEdit>("кодГарTextEdit");

        public Mirivex.UICommon.IDataSource<ICollection<МестоПоставкиИКодКладр>> DataSource { get; set; }

        public МестоПоставкиListControl()
        {
            InitializeComponent();

            // SetValues and GetValues call the same private pair that this data source wraps, so
            // both routes behave the same way.
            DataSource = new LambdaDataSource<ICollection<МестоПоставкиИКодКладр>>(GetМестаПоставок, SetМестаПоставок);

            // The default row comes from the child's designer rather than from
            // AddМестоПоставкиControl, so its editors are registered here by hand.
            _местоПоставкиControlCollectionAutoComplete.AddControl(местоПоставкиScrollableControl.DefaultМестоПоставкиControl.МестоПоставкиMemoEdit);
            _кодКладрControlCollectionAutoComplete.AddControl(местоПоставкиScrollableControl.DefaultМестоПоставкиControl.КодКладрTextEdit);
            _кодГарControlCollectionAutoComplete.AddControl(местоПоставкиScrollableControl.DefaultМестоПоставкиControl.КодГарTextEdit);

            // This covers rows removed by their own delete button and rows removed by Clear, since
            // both go through the child's removal path.
            местоПоставкиScrollableControl.МестоПоставкиControlRemoved += МестоПоставкиScrollableControl_МестоПоставкиControlRemoved;
        }

        public bool UseГар
        {
            get => местоПоставкиScrollableControl.UseГар;
            set { местоПоставкиScrollableControl.UseГар = value; }
        }

        public bool UseПоставкаНеВРФ
        {
            get => местоПоставкиScrollableControl.UseПоставкаНеВРФ;
            set { местоПоставкиScrollableControl.UseПоставкаНеВРФ = value; }
        }

        public void AddМестоПоставки(string местоПоставки, string кодКладр = null)
        {
            AddМестоПоставкиControl().SetМестоПоставкиИКодКладр(new МестоПоставкиИКодКладр
            {
                МестоПоставки = местоПоставки,
                КодКладр = кодКладр
            });
        }

        public void SetValues(ICollection<МестоПоставкиИКодКладр> values)
        {
            SetМестаПоставок(values);
        }

        public ICollection<МестоПоставкиИКодКладр> GetValues()
        {
            return GetМестаПоставок();
        }

        private ICollection<МестоПоставкиИКодКладр> GetМестаПоставок()
        {
            // Empty rows are skipped, so the result can be shorter than the row count. The array
            // is built at call time.
            return местоПоставкиScrollableControl.МестоПоставкиControlList.Where(c => c.IsNotEmpty).Select(c => c.МестоПоставкиИКодКладр).ToArray();
        }

        private void SetМестаПоставок(ICollection<МестоПоставкиИКодКладр> местоПоставкиИКодКладрCollection)
        {
            // A null input leaves the current rows unchanged.
            if(местоПоставкиИКодКладрCollection == null) return;

            местоПоставкиScrollableControl.Clear();

            // Clear leaves only the default row, so Count - 1 rows are added. For three values, i
            // is 2 and j runs over 0 and 1, giving three rows.
            for(int i = местоПоставкиИКодКладрCollection.Count() - 1, j = 0; j < i; j++)
                AddМестоПоставкиControl();

            // Values sorted by Id are paired with rows in list order, default row first. Zip stops
            // at the shorter of the two sequences.
            foreach(var controlАndМестоПоставкиИКодКладр in местоПоставкиScrollableControl.МестоПоставкиControlList.Zip(местоПоставкиИКодКладрCollection.OrderBy(x => x.Id), (x, y) => new {Control = x, МестоПоставкиИКодКладр = y}))
                controlАndМестоПоставкиИКодКладр.Control.SetМестоПоставкиИКодКладр(controlАndМестоПоставкиИКодКладр.МестоПоставкиИКодКладр);
        }

        /// <summary>
        /// All extra rows are created here, so each one's editors join the autocomplete sets that
        /// the removal handler later takes them out of.
        /// </summary>
        private МестоПоставкиControl AddМестоПоставкиControl()
        {
            var result = местоПоставкиScrollableControl.AddМестоПоставкиControl();

            _местоПоставкиControlCollectionAutoComplete.AddControl(result.МестоПоставкиMemoEdit);
            _кодКладрControlCollectionAutoComplete.AddControl(result.КодКладрTextEdit);
            _кодГарControlCollectionAutoComplete.AddControl(result.КодГарTextEdit);            

            return result;
        }

        private void МестоПоставкиScrollableControl_МестоПоставкиControlRemoved(object sender, МестоПоставкиControl control)
        {
            _местоПоставкиControlCollectionAutoComplete.RemoveControl(control.МестоПоставкиMemoEdit);
            _кодКладрControlCollectionAutoComplete.RemoveControl(control.КодКладрTextEdit);
            _кодГарControlCollectionAutoComplete.RemoveControl(control.КодГарTextEdit);
        }

        private void simpleButtonДобавитьМестоПоставки_Click(object sender, EventArgs e)
        {
            AddМестоПоставкиControl();
        }

        /// <summary>
        /// Yields the text, KLADR and GALLAVO autocomplete sources in that fixed order.
        /// </summary>
        public IEnumerator<IAutoCompleteDataSource> GetEnumerator()
        {
            yield return _местоПоставкиControlCollectionAutoComplete;
            yield return _кодКладрControlCollectionAutoComplete;
            yield return _кодГарControlCollectionAutoComplete;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
