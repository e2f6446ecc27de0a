/*
 * Exposes the control's consultancy flag and two typed criterion collections, cost and non-cost,
 * as data sources. Both collections are views over the single list of КритерийОценкиViewModel held
 * by the grid. Getters project each row to its typed criterion and drop nulls. Setters keep the
 * rows of the other kind, replace the rows of their own kind, and assign a freshly built list back
 * to the grid source. Nothing is cached, so each read reflects the grid's current rows.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки
{
    internal class КонкурсКритерииОценкиDataSources : IКонкурсКритерииОценкиDataSources
    {
        NullableCheckEditDataSource checkEditКонсультацииDataSource;
        IDataSource<ICollection<СтоимостнойКритерийОценкиКонкурс>> стоимостныеКритерииОценкиDataSource;
        IDataSource<ICollection<НестоимостнойКритерийОценкиКонкурс>> нестоимостныеКритерииОценкиDataSource;
        readonly КонкурсКритерииОценкиControl control;

        public КонкурсКритерииОценкиDataSources(КонкурсКритерииОценкиControl control)
        {
            this.control = control;
            checkEditКонсультацииDataSource = new NullableCheckEditDataSource(control.checkEditКонсультации, false);

            стоимостныеКритерииОценкиDataSource = new LambdaDataSource<ICollection<СтоимостнойКритерийОценкиКонкурс>>(GetСтоимостныеКритерии, SetСтоимостныеКритерии);
            нестоимостныеКритерииОценкиDataSource = new LambdaDataSource<ICollection<НестоимостнойКритерийОценкиКонкурс>>(GetНестоимостныеКритерии, SetНестоимостныеКритерии);
        }

        public IDataSource<ICollection<СтоимостнойКритерийОценкиКонкурс>> СтоимостныеКритерииОценки
        {
            get { return стоимостныеКритерииОценкиDataSource; }
        }

        public IDataSource<ICollection<НестоимостнойКритерийОценкиКонкурс>> НестоимостныеКритерииОценки
        {
            get { return нестоимостныеКритерииОценкиDataSource; }
        }

        public IDataSource<bool?> ПредусмотреноОказаниеКонсультационныхУслуг
        {
            get { return checkEditКонсультацииDataSource; }
        }

        private ICollection<НестоимостнойКритерийОценкиКонкурс> GetНестоимостныеКритерии()
        {
            // ToList returns a new list, so adding to or removing from the result leaves the grid
            // untouched; only the setters write back.
            return control.конкурсКритерииОценкиListControl.DataSource.Value
                .Select(x => x.НестоимостнойКритерийОценки)
                .Where(x => x != null)
                .ToList();
        }

        private ICollection<СтоимостнойКритерийОценкиКонкурс> GetСтоимостныеКритерии()
        {
            return control.конкурсКритерииОценкиListControl.DataSource.Value
                .Select(x => x.СтоимостнойКритерийОценки)
                .Where(x => x != null)
                .ToList(); 
        }

        private void SetНестоимостныеКритерии(ICollection<НестоимостнойКритерийОценкиКонкурс> нестоимостныеItems)
        {
            // Null is treated as empty, so setting null removes the non-cost rows and keeps the
            // cost rows.
            if (нестоимостныеItems == null)
                нестоимостныеItems = new List<НестоимостнойКритерийОценкиКонкурс>();

            var стоимостныеItems = control.конкурсКритерииОценкиListControl.DataSource.Value
                .Where(x => x.IsСтоимостной);
            // The kept rows come first, then the new ones. For example, a grid holding [C1, N1]
            // set to non-cost [N2] becomes [C1, N2]. A whole new list is assigned rather than the
            // existing one being edited.
            control.конкурсКритерииОценкиListControl.DataSource.Value = стоимостныеItems
                .Concat(нестоимостныеItems?.Select(x => new КритерийОценкиViewModel(x))).ToList();
        }

        private void SetСтоимостныеКритерии(ICollection<СтоимостнойКритерийОценкиКонкурс> стоимостныеItems)
        {
            if (стоимостныеItems == null)
                стоимостныеItems = new List<СтоимостнойКритерийОценкиКонкурс>();

            var нестоимостныеItems = control.конкурсКритерииОценкиListControl.DataSource.Value
                .Where(x => x.IsНестоимостной);
            // This mirrors the non-cost setter with non-cost rows first: a grid holding [C1, N1]
            // set to cost [C2] becomes [N1, C2]. Setting either kind therefore moves that kind to
            // the end.
            control.конкурсКритерииОценкиListControl.DataSource.Value = нестоимостныеItems
                .Concat(стоимостныеItems?.Select(x => new КритерийОценкиViewModel(x))).ToList();
        }
    }
}
