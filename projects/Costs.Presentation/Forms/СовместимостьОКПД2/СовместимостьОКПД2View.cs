/*
 * Hosts the compatibility check form for a list of specification positions. It wraps the position
 * grid and the national-project checkbox as data sources for a caller to read and fill. Button
 * clicks become the view's events: the report button raises СформироватьОтчетClicked and the NMCK
 * button raises РассчитатьНмцкClicked. The caller pushes check results, the tooltip text and the
 * NMCK button state back in through the Set methods.
 */
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Costs.Tools.CustomizableImportFromExcel;
using Costs.Decree.Dictionary;
using DevExpress.Xpo;
using Costs.Decree;
using System.Linq.Expressions;
using System.Diagnostics.Eventing.Reader;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.СовместимостьОКПД2
{
    public partial class СовместимостьОКПД2View
            : global::Mirivex.Controls.BaseView, IСовместимостьОКПД2View
    {
        public СовместимостьОКПД2View()
        {
            InitializeComponent();
            IsModal = false;
            // The grid is exposed through this wrapper, which Спецификации returns as a plain data
            // source.
            СпецификацииWrapper = new DataSourceWrapperBad<IList<СпецификацияПозицииНацРежим>, СпецификацияПозицииНацРежимListControl>(
                    спецификацияПозицииНацРежимListControl);
            ПоНацПроекту = new Mirivex.Controls.ControlWrappers.CheckEditDataSource(нацпроектCheckEdit);
        }

        /// <summary>
        /// The NMCK button's Click handler is attached only here, so this must be called before
        /// that button can raise РассчитатьНмцкClicked. Each regulation name goes on its own line
        /// under the title.
        /// </summary>
        public void SetПереченьПостановленийToolTip(IEnumerable<string> переченьПостановлений)
        {
            var superTip = new SuperToolTip();
            var titleItem = new ToolTipTitleItem();
            var textItem = new ToolTipItem();
            titleItem.Text = "Выполняется проверка кода по следующим НПА:";
            textItem.LeftIndent = 6;
            textItem.Text = string.Join(Environment.NewLine, переченьПостановлений);
            superTip.Items.Add(titleItem);
            superTip.Items.Add(textItem);
            hintButton1.SuperTip = superTip;
            btnNmck.Click += BtnNmck_Click;
        }

        private void BtnNmck_Click(object sender, EventArgs e)
        {
            РассчитатьНмцкClicked(this, EventArgs.Empty);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnNationalMode_Click(object sender, EventArgs e)
        {
            СформироватьОтчетClicked?.Invoke();
        }

        /// <summary>
        /// Both events start with empty handlers, so they can be raised even when nobody has
        /// subscribed.
        /// </summary>
        public event Action СформироватьОтчетClicked = () => { };
        public event EventHandler РассчитатьНмцкClicked = (a, b) => { };

        public DataSourceWrapperBad<IList<СпецификацияПозицииНацРежим>, СпецификацияПозицииНацРежимListControl> СпецификацииWrapper { get; }

        public IDataSource<IList<СпецификацияПозицииНацРежим>> Спецификации
        {
            get { return СпецификацииWrapper; }
        }

        public IDataSource<bool> ПоНацПроекту { get; private set; }

        /// <summary>
        /// Sorts ascending by НомерЗакупкиВРезультатеПроверки before display. Inputs numbered 3, 1,
        /// 2 come out as 1, 2, 3, and equal numbers keep their input order. A null result throws
        /// before anything is assigned.
        /// </summary>
        public void SetРезультатыПроверки(List<СпецификацияПозицииНацРежим> result)
        {
            Спецификации.Value = (from x in result
                                  orderby x.НомерЗакупкиВРезультатеПроверки
                                  select x).ToList();
        }

        /// <summary>
        /// In modal mode the NMCK button is hidden, so purchase splitting cannot be started from a
        /// modal instance.
        /// </summary>
        public void SetModal(bool isModal)
        {
            btnNmck.Visible = !isModal;
            IsModal = isModal;
        }

        public void SetРасчетНмцкEnabled(bool enabled)
        {
            btnNmck.Enabled = enabled;
        }

        public void SetРасчетНмцкЗаголовокКнопки(string caption)
        {
            btnNmck.Text = caption;
        }
    }
}
