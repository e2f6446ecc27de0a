/*
 * Edit form for an additional agreement's date, number, total sum, reason for changing the
 * contract and description. The constructor wraps each control in a data source and exposes it
 * through the IДопСоглашениеMappingView properties, so callers read and write values without
 * touching controls. When the form is first shown, the reason list is narrowed to codes that
 * КодПричиныИзмененияКонтрактаMapper reports as actual. The reason the form already holds is kept
 * in that list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Costs.Domain.Закупки;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Costs.Presentation.UIMappings;
using Mirivex.Controls;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
	/// <summary>
	/// Представление для редактирования данных о базовом допсоглашении
	/// </summary>
	public class ДопСоглашениеEditView : EditorView, IДопСоглашениеMappingView
	{
		public IDataSource<string> Номер { get; private set; }

		public IDataSource<decimal> Сумма { get; private set; }

		public IDataSource<string> Описание { get; private set; }

		public IDataSource<DateTime> ДатаЗаключения { get; private set; }

		public IDataSource<ПричинаИзмененияУсловийКонтракта?> ПричинаИзмененияКонтракта { get; private set; }

        /// <summary>
        /// The concrete enum source is kept alongside the interface property because FilterList is
        /// called on this type.
        /// </summary>
        private EnumDataSource<ПричинаИзмененияУсловийКонтракта> ПричинаИзмененияКонтрактаDataSource;

        private IContainer components;
        private MirivexTextBox номерTextBox;
        private LabelControl label17;
        private LabelControl label16;
        private MirivexTextBox описаниеTextBox;
        private LabelControl label2;
        private LabelControl label5;
        private DecimalTextBox суммаTextBox;
        private DateTimeControl датаЗаключенияDateTime;
        private ComboBoxEdit причинаИзмененияКонтрактаComboBoxEdit;
        private LabelControl labelControl1;

        public ДопСоглашениеEditView()
		{
			InitializeComponent();
			
			Сумма = new DecimalDataSource(суммаTextBox).NotNull(0);
			Номер = new StringDataSource(номерTextBox, true);
			Описание = new StringDataSource(описаниеTextBox, true);
			ДатаЗаключения = new DateTimeDataSource(датаЗаключенияDateTime).OnlyDate().NotNull();
            ПричинаИзмененияКонтрактаDataSource = new EnumDataSource<ПричинаИзмененияУсловийКонтракта>(причинаИзмененияКонтрактаComboBoxEdit,
                ПричинаИзмененияУсловийКонтракта.ДругиеОснованияДляИзменения);
            ПричинаИзмененияКонтракта = ПричинаИзмененияКонтрактаDataSource;

            // Filtering waits until Shown, so it uses whatever reason the source holds then rather
            // than at construction.
            Shown += (_, __) => OnViewShown();
		}

	    private void OnViewShown()
	    {
            // Фильтруем выбор типов причин допсоглашения
	        var столеваяПричинаИзмененияУсловийКонтракта = ПричинаИзмененияКонтрактаDataSource?.Value;

            // With no reason set, only actual codes are offered; otherwise the stored reason stays
            // selectable even when it is no longer actual.
            if (!столеваяПричинаИзмененияУсловийКонтракта.HasValue)
	        {
                ПричинаИзмененияКонтрактаDataSource.FilterList(enumValue =>
                    КодПричиныИзмененияКонтрактаMapper.ContainsActual(enumValue));
            }
	        else
	        {
                ПричинаИзмененияКонтрактаDataSource.FilterList(enumValue =>
                    КодПричиныИзмененияКонтрактаMapper.ContainsActual(enumValue) ||
                    enumValue == столеваяПричинаИзмененияУсловийКонтракта.Value);
            }
            
	        // Writes back the value read before filtering, so the selection matches it once the
	        // list has been rebuilt.
	        ПричинаИзмененияКонтрактаDataSource.Value = столеваяПричинаИзмененияУсловийКонтракта;
        }

        protected override string EntityName => "Доп. соглашение";

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this null check is what
            // keeps Dispose working.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// buttonPanel comes from the base view and sits at y=210, below the multiline description
        /// box.
        /// </summary>
        private void InitializeComponent()
        {
            номерTextBox = new MirivexTextBox();
            label17 = new LabelControl();
            label16 = new LabelControl();
            описаниеTextBox = new MirivexTextBox();
            label2 = new LabelControl();
            label5 = new LabelControl();
            суммаTextBox = new DecimalTextBox();
            датаЗаключенияDateTime = new DateTimeControl();
            причинаИзмененияКонтрактаComboBoxEdit = new ComboBoxEdit();
            labelControl1 = new LabelControl();
            ((ISupportInitialize)buttonPanel).BeginInit();
            buttonPanel.SuspendLayout();
            ((ISupportInitialize)причинаИзмененияКонтрактаComboBoxEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // buttonPanel
            // 
            buttonPanel.Location = new Point(0, 210);
            buttonPanel.Size = new Size(437, 45);
            buttonPanel.TabIndex = 10;
            // 
            // номерTextBox
            // 
            номерTextBox.GroupSeparatorSymbol = null;
            номерTextBox.Location = new Point(198, 31);
            номерTextBox.Name = "номерTextBox";
            номерTextBox.Size = new Size(105, 21);
            номерTextBox.TabIndex = 3;
            номерTextBox.TextBoxType = default(MirivexTextBox.MirivexTextBoxType);
            // 
            // label17
            // 
            label17.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            label17.Appearance.Options.UseFont = true;
            label17.Location = new Point(12, 34);
            label17.Name = "label17";
            label17.Size = new Size(37, 13);
            label17.TabIndex = 2;
            label17.Text = "Номер:";
            // 
            // label16
            // 
            label16.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            label16.Appearance.Options.UseFont = true;
            label16.Location = new Point(12, 120);
            label16.Name = "label16";
            label16.Size = new Size(53, 13);
            label16.TabIndex = 8;
            label16.Text = "Описание:";
            // 
            // описаниеTextBox
            // 
            описаниеTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            описаниеTextBox.GroupSeparatorSymbol = null;
            описаниеTextBox.Location = new Point(12, 139);
            описаниеTextBox.Multiline = true;
            описаниеTextBox.Name = "описаниеTextBox";
            описаниеTextBox.Size = new Size(413, 67);
            описаниеTextBox.TabIndex = 9;
            описаниеTextBox.TextBoxType = default(MirivexTextBox.MirivexTextBoxType);
            // 
            // label2
            // 
            label2.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label2.Appearance.Options.UseFont = true;
            label2.Location = new Point(12, 9);
            label2.Name = "label2";
            label2.Size = new Size(109, 13);
            label2.TabIndex = 0;
            label2.Text = "Дата заключения:";
            // 
            // label5
            // 
            label5.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label5.Appearance.Options.UseFont = true;
            label5.Location = new Point(12, 60);
            label5.Name = "label5";
            label5.Size = new Size(97, 13);
            label5.TabIndex = 4;
            label5.Text = "Сумма по итогу:";
            // 
            // суммаTextBox
            // 
            суммаTextBox.GroupSeparatorSymbol = null;
            суммаTextBox.Location = new Point(198, 57);
            суммаTextBox.Name = "суммаTextBox";
            суммаTextBox.Size = new Size(105, 21);
            суммаTextBox.TabIndex = 5;
            суммаTextBox.TextBoxType = default(MirivexTextBox.MirivexTextBoxType);
            суммаTextBox.РазмерДробнойЧасти = 2;
            // 
            // датаЗаключенияDateTime
            // 
            датаЗаключенияDateTime.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            датаЗаключенияDateTime.Location = new Point(198, 5);
            датаЗаключенияDateTime.MinimumSize = new Size(80, 20);
            датаЗаключенияDateTime.MinValue = new DateTime(0L);
            датаЗаключенияDateTime.Name = "датаЗаключенияDateTime";
            датаЗаключенияDateTime.Size = new Size(105, 20);
            датаЗаключенияDateTime.TabIndex = 1;
            датаЗаключенияDateTime.Value = null;
            // 
            // причинаИзмененияКонтрактаComboBoxEdit
            // 
            причинаИзмененияКонтрактаComboBoxEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            причинаИзмененияКонтрактаComboBoxEdit.Location = new Point(198, 84);
            причинаИзмененияКонтрактаComboBoxEdit.Name = "причинаИзмененияКонтрактаComboBoxEdit";
            причинаИзмененияКонтрактаComboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            причинаИзмененияКонтрактаComboBoxEdit.Properties.PopupSizeable = true;
            причинаИзмененияКонтрактаComboBoxEdit.Size = new Size(227, 20);
            причинаИзмененияКонтрактаComboBoxEdit.TabIndex = 7;
            // 
            // labelControl1
            // 
            labelControl1.Location = new Point(12, 87);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(160, 13);
            labelControl1.TabIndex = 6;
            labelControl1.Text = "Причина изменения контракта:";
            // 
            // ДопСоглашениеEditView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(437, 255);
            Controls.Add(labelControl1);
            Controls.Add(причинаИзмененияКонтрактаComboBoxEdit);
            Controls.Add(датаЗаключенияDateTime);
            Controls.Add(суммаTextBox);
            Controls.Add(label5);
            Controls.Add(label2);
            Controls.Add(label16);
            Controls.Add(описаниеTextBox);
            Controls.Add(номерTextBox);
            Controls.Add(label17);
            Name = "ДопСоглашениеEditView";
            Text = "";
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(label17, 0);
            Controls.SetChildIndex(номерTextBox, 0);
            Controls.SetChildIndex(описаниеTextBox, 0);
            Controls.SetChildIndex(label16, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(суммаTextBox, 0);
            Controls.SetChildIndex(датаЗаключенияDateTime, 0);
            Controls.SetChildIndex(причинаИзмененияКонтрактаComboBoxEdit, 0);
            Controls.SetChildIndex(labelControl1, 0);
            ((ISupportInitialize)buttonPanel).EndInit();
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            ((ISupportInitialize)причинаИзмененияКонтрактаComboBoxEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
	}
}
