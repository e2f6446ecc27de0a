/*
 * Lays out the parameters of the purchase register report and creates its own
 * РеестрЗакупокReportPresenter to do the work. The date editors and the customer lookup are
 * exposed as data sources. The purchase-method tree is built from the services before the
 * presenter and is handed to it with those services. Callers start with Run, which forwards to the
 * presenter. ShowView shows the form modally and HideView closes it, and the Cancel button also
 * goes through HideView. OkClicked is raised on "Сформировать" without closing the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Infrastructure.Tools;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Presenters;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
    /// <summary>
    /// Parameters dialog of the purchase register report: the period, the customer (shown only when the
    /// customers module is on) and the purchase methods to include. Run fills the defaults and shows it;
    /// OK generates the report.
    /// </summary>
    public class РеестрЗакупокReportView : BaseView, IРеестрЗакупокReportView
    {
        private readonly DateEdit сДатыEdit = new DateEdit { Dock = DockStyle.Top };
        private readonly DateEdit поДатуEdit = new DateEdit { Dock = DockStyle.Top };
        private readonly DXLookupControlЗаказчик заказчикLookup = new DXLookupControlЗаказчик { Dock = DockStyle.Top };
        private readonly TreeView способыЗакупкиTree = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };
        private readonly TreeViewWrapper<РасширенныйСпособЗакупки> способыЗакупкиWrapper;
        private readonly РеестрЗакупокReportPresenter presenter;

        public event EventHandler OkClicked;

        public РеестрЗакупокReportView(
            bool заказчикиEnabled,
            Закон используемыйЗакон,
            Func<ILookupView<Заказчик>, IView, ЗаказчикLookupEditDataSource> заказчикLookupControllerCreator,
            IЗакупкаService закупкаService,
            IErrorsView errorsView,
            IСпособЗакупкиService способЗакупкиService,
            IОтчетыNpoiService отчетыNpoiService)
        {
            Name = "РеестрЗакупокReportView";
            Text = "Реестр закупок";
            ClientSize = new Size(520, 560);
            StartPosition = FormStartPosition.CenterParent;

            // Positioned by hand inside the bottom panel and anchored top-right, so the pair stays
            // at the right edge when the panel's width changes.
            var okButton = new SimpleButton { Text = "Сформировать", Size = new Size(110, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var cancelButton = new SimpleButton { Text = "Отмена", Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            // With a client width of 520, Cancel sits at x = 520 - 90 - 12 = 418 and OK at x = 418
            // - 110 - 8 = 300.
            cancelButton.Location = new Point(ClientSize.Width - cancelButton.Width - 12, 7);
            okButton.Location = new Point(cancelButton.Left - okButton.Width - 8, 7);
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            okButton.Click += (s, e) => OkClicked?.Invoke(this, EventArgs.Empty);
            // Cancel closes the form through HideView as well as through its DialogResult, so both
            // paths end in Close.
            cancelButton.Click += (s, e) => HideView();
            // Esc triggers Cancel; no AcceptButton is set, so Enter does not generate the report.
            CancelButton = cancelButton;

            var treeCaption = new LabelControl { Text = "Способы закупки", Dock = DockStyle.Top };
            var top = new Panel { Dock = DockStyle.Top, Height = 150 };
            top.Controls.Add(заказчикLookup);
            var заказчикCaption = new LabelControl { Text = "Заказчик", Dock = DockStyle.Top };
            top.Controls.Add(заказчикCaption);
            top.Controls.Add(поДатуEdit);
            top.Controls.Add(new LabelControl { Text = "По дату", Dock = DockStyle.Top });
            top.Controls.Add(сДатыEdit);
            top.Controls.Add(new LabelControl { Text = "С даты", Dock = DockStyle.Top });
            // Only hidden: the lookup is still bound to a data source below, whatever the flag's
            // value.
            заказчикLookup.Visible = заказчикиEnabled;
            заказчикCaption.Visible = заказчикиEnabled;

            // Docking is applied from the last-added control: the buttons take the bottom, the
            // 150-pixel top panel the top, the caption goes under it and the tree fills the rest.
            Controls.Add(способыЗакупкиTree);
            Controls.Add(treeCaption);
            Controls.Add(top);
            Controls.Add(buttons);

            // An empty date editor is read as default(DateTime), so the DateTime sources never
            // return null.
            СДаты = new DataSourceAdapter<DateTime?, DateTime>(new DateTimeDataSource(сДатыEdit), x => x ?? default(DateTime), x => x);
            ПоДату = new DataSourceAdapter<DateTime?, DateTime>(new DateTimeDataSource(поДатуEdit), x => x ?? default(DateTime), x => x);
            // The factory receives the lookup control and this view and returns the data source
            // the presenter uses for the customer.
            Заказчик = заказчикLookupControllerCreator(заказчикLookup, this);
            способыЗакупкиWrapper = new TreeViewWrapper<РасширенныйСпособЗакупки>(способыЗакупкиTree);

            // The tree of purchase methods is built once, for the law passed in, and is passed to
            // the presenter rather than shown here directly.
            var способыЗакупкиNodes = new РасширенныйСпособЗакупкиTreeBuilder(
                new СпособЗакупкиDescriptionProvider(используемыйЗакон), используемыйЗакон, способЗакупкиService).GetРасширенныйСпособЗакупкиTree();
            // Created last, once СДаты, ПоДату, Заказчик and the tree nodes exist, since the
            // presenter receives this view.
            presenter = new РеестрЗакупокReportPresenter(this, закупкаService, errorsView, способыЗакупкиNodes, отчетыNpoiService);
        }

        public IDataSource<DateTime> СДаты { get; }
        public IDataSource<DateTime> ПоДату { get; }
        public IDataSource<Заказчик> Заказчик { get; }

        public void ShowView()
        {
            // Modal: the call returns after HideView or Cancel closes the form.
            ShowDialog();
        }

        public void HideView()
        {
            Close();
        }

        public void SetСпособыЗакупокFilter(List<TreeNode<РасширенныйСпособЗакупки>> способыЗакупкиNodes)
        {
            способыЗакупкиWrapper.SetTreeNodes(способыЗакупкиNodes);
        }

        public IEnumerable<РасширенныйСпособЗакупки> GetSelectedСпособыЗакупки()
        {
            // Returns the items whose tree nodes are checked.
            return способыЗакупкиWrapper.Checked;
        }

        public void Run()
        {
            presenter.Run();
        }
    }
}
