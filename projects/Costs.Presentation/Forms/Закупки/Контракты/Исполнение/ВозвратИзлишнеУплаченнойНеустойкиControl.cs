/*
 * Edits a refund of an overpaid penalty through a two-decimal amount box, the basis penalty
 * document and a list of refund payments, and exposes each of the three as a data source of its
 * view interface. The amount and document sources are bound to their child controls in the
 * constructor. The payment source converts between the list's ОплатаНеустойки items and
 * ОплатаНеустойкиВозврат objects, and it depends on Init having given the wrapper its presenter's
 * collection. Only the payment list is handed out for configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.FormManagers;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Costs.Presentation.UIMappings;
using Mirivex.Controls.ControlWrappers;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public class ВозвратИзлишнеУплаченнойНеустойкиControl : UserControl, IВозвратИзлишнеУплаченнойНеустойкиMappingView, IConfigurableContainer
    {
        private System.ComponentModel.IContainer components;
        private DecimalTextBox dtbAmount;
        private LabelControl labelControl1;
        private GroupBox groupBox1;
        private ДокументОНеустойкеControl _документОНеустойкеControlMain;
        private LabelControl labelControl5;
        private ОплатаНеустойкиListControl оплатаНеустойкиListControl1;
        private LabelControl labelControl2;

        public ВозвратИзлишнеУплаченнойНеустойкиControl()
        {
            InitializeComponent();

            // An empty amount field reads as zero, never null.
            Amount = new DecimalDataSource(dtbAmount).NotNull(Decimal.Zero);
            // The adapter reads and writes the basis document through the nested document control
            // inside the group box.
            ДокументОНеустойке = new ДокументОНеустойкеViewToDataSourceAdapter(_документОНеустойкеControlMain);
            // The wrapper is created empty so the transformer below can be built now, before a
            // presenter exists.
            ОплатаНеустойкиWrapper = new DataSourceWrapperBad<ICollection<ОплатаНеустойки>, IValueObjectListView<ОплатаНеустойки>>(оплатаНеустойкиListControl1);
            // Each read builds new ОплатаНеустойкиВозврат objects from the listed payments through
            // Assign; each write casts the items back to ОплатаНеустойки for the list.
            ОплатаНеустойки = new DataSourceTransformer<ICollection<ОплатаНеустойки>, ICollection<ОплатаНеустойкиВозврат>>(ОплатаНеустойкиWrapper,
                x=>x.Select(y=> { var a = new ОплатаНеустойкиВозврат(); a.Assign(y); return a; }).ToList(),
                x=>x.Cast<ОплатаНеустойки>().ToList());
        }

        /// <summary>
        /// Kept so Init can attach the presenter's collection after construction.
        /// </summary>
        DataSourceWrapperBad<ICollection<ОплатаНеустойки>, IValueObjectListView<ОплатаНеустойки>> ОплатаНеустойкиWrapper { get; set; }

        internal void Init(FormManager formManager)
        {
            // Until Init runs, the payment wrapper has no inner source, so Init must come before
            // ОплатаНеустойки is read or written. The presenter needs the form manager, which the
            // constructor does not have.
            ОплатаНеустойкиWrapper.InnerDataSource = new ОплатаНеустойкиListPresenter(оплатаНеустойкиListControl1, formManager).CollectionDataSource;
        }

        public IDataSource<ДокументОНеустойке> ДокументОНеустойке { get; private set; }
        public IDataSource<decimal> Amount { get; private set; }
        public IDataSource<ICollection<ОплатаНеустойкиВозврат>> ОплатаНеустойки { get; private set; }

        public IEnumerable<IConfigurable> GetConfigurableObjects()
        {
            // Only the payment list takes configuration.
            yield return оплатаНеустойкиListControl1;
        }

        /// <summary>
        /// Only the designer container is disposed here; the child controls are disposed by
        /// base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The amount box is limited to two fractional digits. The payment list is anchored on all
        /// four sides, so it takes up any extra size while the amount row and document group stay
        /// fixed at the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtbAmount = new DecimalTextBox();
            this.labelControl1 = new LabelControl();
            this.groupBox1 = new GroupBox();
            this._документОНеустойкеControlMain = new ДокументОНеустойкеControl();
            this.labelControl5 = new LabelControl();
            this.оплатаНеустойкиListControl1 = new ОплатаНеустойкиListControl();
            this.labelControl2 = new LabelControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtbAmount
            // 
            this.dtbAmount.GroupSeparatorSymbol = null;
            this.dtbAmount.Location = new System.Drawing.Point(100, 4);
            this.dtbAmount.Name = "dtbAmount";
            this.dtbAmount.Size = new System.Drawing.Size(100, 20);
            this.dtbAmount.TabIndex = 1;
            this.dtbAmount.TextBoxType = MirivexTextBox.MirivexTextBoxType.Decimal;
            this.dtbAmount.РазмерДробнойЧасти = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Сумма возврата";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._документОНеустойкеControlMain);
            this.groupBox1.Location = new System.Drawing.Point(3, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488, 111);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Документ-основание";
            // 
            // _документОНеустойкеControlMain
            // 
            this._документОНеустойкеControlMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._документОНеустойкеControlMain.Location = new System.Drawing.Point(6, 19);
            this._документОНеустойкеControlMain.MinimumSize = new System.Drawing.Size(0, 80);
            this._документОНеустойкеControlMain.Name = "_документОНеустойкеControlMain";
            this._документОНеустойкеControlMain.Size = new System.Drawing.Size(476, 80);
            this._документОНеустойкеControlMain.TabIndex = 0;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(206, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "руб.";
            // 
            // оплатаНеустойкиListControl1
            // 
            this.оплатаНеустойкиListControl1.AddActionSupported = true;
            this.оплатаНеустойкиListControl1.AddCopyActionSupported = true;
            this.оплатаНеустойкиListControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.оплатаНеустойкиListControl1.DeleteActionSupported = true;
            this.оплатаНеустойкиListControl1.Location = new System.Drawing.Point(3, 167);
            this.оплатаНеустойкиListControl1.MinimumSize = new System.Drawing.Size(303, 65);
            this.оплатаНеустойкиListControl1.Name = "оплатаНеустойкиListControl1";
            this.оплатаНеустойкиListControl1.OpenActionSupported = true;
            this.оплатаНеустойкиListControl1.Size = new System.Drawing.Size(491, 227);
            this.оплатаНеустойкиListControl1.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 148);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(88, 13);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "Оплата возврата";
            // 
            // ВозвратИзлишнеУплаченнойНеустойкиControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.оплатаНеустойкиListControl1);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dtbAmount);
            this.Name = "ВозвратИзлишнеУплаченнойНеустойкиControl";
            this.Size = new System.Drawing.Size(497, 397);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
