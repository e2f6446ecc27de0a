/*
 * Presents a document's name, number and date in two text editors and a date control, and exposes
 * each editor to callers as a data source of the mapping view interface; the sources are built
 * once in the constructor, after the designer has created the editors.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public partial class ДокументОНеустойкеControl : UserControl, IДокументОНеустойкеMappingView
    {
        public ДокументОНеустойкеControl()
        {
            InitializeComponent();
            DocumentName = new StringDataSource(teName, false);
            DocumentNum = new StringDataSource(teNum, false);
            // NotNull() turns the date wrapper into the non-nullable IDataSource<DateTime> that
            // DocumentDate requires.
            DocumentDate = new Mirivex.Controls.ControlWrappers.DateTimeWrappers.DateTimeDataSource(dtcDate).NotNull();
        }

        public IDataSource<string> DocumentName { get; private set; }

        public IDataSource<string> DocumentNum { get; private set; }

        public IDataSource<DateTime> DocumentDate { get; private set; }
    }
}
