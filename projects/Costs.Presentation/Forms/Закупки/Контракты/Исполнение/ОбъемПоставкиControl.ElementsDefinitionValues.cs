/*
 * Wires the delivery-volume control's editors to the definition's events and fills its
 * specification and medicine lookups. SetupControlEvents binds edit-value changes of the checkbox,
 * sum, quantity, actual-price and VAT editors to named events, and raises the specification event
 * only outside an open popup or on popup close. SetСпецификацияValues builds view models, rebuilds
 * the popup grid's columns depending on the loaded specifications, then sizes the popup.
 * SetЛпValues fills dsЛп, which FindЛпVm and SetЛп search, and SetСпецификацияGuid selects a
 * specification with events suppressed. The error flags keep no field: their state is the editor's
 * foreground colour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mirivex.Domain;
using Mirivex.Controls.ControlWrappers;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Mirivex.UICommon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Extensions;
using Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Поставка.VmEditors.Editors.Объемы.ОбъемПоставки;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение {
	public partial class ОбъемПоставкиControl {
		public partial class ОбъемПоставкиElementsDefinition : ElementsDefinitionBase<ОбъемПоставкиControl> {
			/// <summary>
			/// The getter is true only while ForeColor equals BadForeColor, so setting the colour
			/// elsewhere changes what these flags report.
			/// </summary>
			public bool ОсталосьСуммаError { get { return Control.textEditОсталосьСумма.ForeColor == Control.BadForeColor; } set { Control.textEditОсталосьСумма.ForeColor = value ? Control.BadForeColor : Control.OKForeColor; } }
			public bool ОсталосьКоличествоError { get { return Control.textEditОсталосьКоличество.ForeColor == Control.BadForeColor; } set { Control.textEditОсталосьКоличество.ForeColor = value ? Control.BadForeColor : Control.OKForeColor; } }
			public bool ПоставкаЦенаError { get { return Control.textEditПостЦена.ForeColor == Control.BadForeColor; } set { Control.textEditПостЦена.ForeColor = value ? Control.BadForeColor : Control.OKForeColor; } }
			public bool ДокSugestionUsed { get { return Control.ДокSugestionUsed; } }

			public void SetupControlEvents() {
				CreateEvent(() => УказатьКоличествоВУпаковкахCheckedChanged)
					.BindOnEditValueChanged(Control.checkEditУказатьКоличествоВУпаковках);
				
				CreateEvent(() => ПоставкаСуммаChanged)
					.BindOnEditValueChanged(Control.textEditПостСумма);

				CreateEvent(() => ПоставкаКоличествоChanged)
					.BindOnEditValueChanged(Control.textEditПостКоличество);
				
				CreateEvent(() => ФактическаяЦенаChanged)
					.BindOnEditValueChanged(Control.textEditЖФактическаяЦена);
				
				// The VAT number and the VAT method combo both raise the same НдсChanged.
				CreateEvent(() => НдсChanged)
					.BindOnEditValueChanged(Control.textEditНдсNumber)
					.BindOnEditValueChanged(Control.comboBoxEditНдсСпособ);
				
				Control.searchLookUpEditСпецификация.EditValueChanged += (s, e) => {
					if (EventsGuard.EventsSupressed) { return; }
					// While the popup is open, edit-value changes are ignored; the Closed handler
					// below raises the event once instead.
					if (Control.searchLookUpEditСпецификация.IsPopupOpen) { return; }
					FireСпецификацияChanged();
				};
				// Raises on every close, whether or not the selection changed, unless events are
				// suppressed.
				Control.searchLookUpEditСпецификация.Closed += (sender, e) => {
					if (EventsGuard.EventsSupressed) { return; }
					FireСпецификацияChanged();
				};

				// Raises FireЛпChanged on each value change of dsЛп; it does not check
				// EventsGuard.
				dsЛп.ValueChanged += (a, b) => {
					FireЛпChanged();
				};
			}

			public void SetСпецификацияGuid(string guid)
			{
				// The data source is the list assigned by SetСпецификацияValues; before that call
				// it is null and nothing is selected.
				var ds = (IList<СпецификацияForОбъемViewModel>)Control.searchLookUpEditСпецификация.Properties.DataSource;
				if (ds == null) { return; }
				// A GUID with no match sets EditValue to null, clearing the selection; NoEvents
				// makes the handlers above return early.
				EventsGuard.NoEvents(()=>Control.searchLookUpEditСпецификация.EditValue = ds.FirstOrDefault(x => x.GUID == guid));
			}
			public void SetЛпValues(IEnumerable<ЛекарственныйПрепарат4Контракт> лпs) {
				if (лпs == null) {
					// Null input empties the list rather than leaving the previous items.
					dsЛп.ClearItems();
					return;
				}
				// Display text is the trade name, a fixed separator, then the registration
				// certificate number.
				dsЛп.Items = лпs.Select(x => new ЛпForОбъемViewModel(x, a => a.ТорговоеНаименование + " р.у. " + a.НомерРегУдостоверения)).ToList();
			}

			public void SetСпецификацияValues(IList<СпецификацияКонтракта> спецификации) {
				var vms = спецификации.Select(x => new СпецификацияForОбъемViewModel(x, _единицаИзмеренияЛекарстваHelper.GetСокращение, _единицаИзмеренияЛекарстваHelper.НаименованиеДозировкаУпаковка)).ToList();
				Control.searchLookUpEditСпецификация.Properties.DataSource = vms;
				var лек = спецификации.Any(x => x.СпецификацияСЛекарственнымПрепаратом());
				var естьКоличествоТекстом = спецификации.Any(x => x.ИспользоватьКоличествоТекстом);
				// Columns are cleared first so repeated calls do not stack duplicate columns.
				Control.searchLookUpEdit1View.Columns.Clear();
				Control.searchLookUpEdit1View.With<СпецификацияForОбъемViewModel>(s =>
				{
					// With any medicine in the list, the medicine caption comes first and the
					// description moves to the end; otherwise the description leads.
					if (лек)
					{
						s.Columns.Add(c => c.ЛекарственныйПрепаратCaption, cs => { 
							cs.Width = 400; 
							cs.Caption = "Лекарственный препарат"; 
						});
						s.Columns.Add(c => c.ЦенаЗаЕдиницу, cs => { 
							cs.Width = 80; 
							cs.Caption = "Цена";
							cs.DisplayFormat.FormatType = FormatType.Numeric;
							cs.DisplayFormat.FormatString = "N2";
							cs.AppearanceCell.TextOptions.HAlignment=HorzAlignment.Near;
						});
						// One specification using text quantity switches the column for every row
						// to the text-or-number field.
						if (естьКоличествоТекстом) {
							s.Columns.Add(c => c.КоличествоЧисломИлиТекстом, cs => {
								cs.Width = 100;
								cs.Caption = "Количество";
							});
						}
						else {
							s.Columns.Add(c => c.Количество, cs => {
								cs.Width = 100;
								cs.Caption = "Количество";
								cs.DisplayFormat.FormatType = FormatType.Numeric;
								cs.DisplayFormat.FormatString = "N2";
								cs.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
							});
						}
						s.Columns.Add(c => c.ЕдиницаИзмерения, cs => { 
							cs.Width = 100; 
							cs.Caption = "Ед. измерения";
							cs.DisplayFormat.FormatType = FormatType.None;
							cs.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
						});
						s.Columns.Add(c => c.Описание, cs => { 
							cs.Width = 400; 
							cs.Caption = "Спецификация"; 
						});
					}
					else {
						s.Columns.Add(c => c.Описание, cs => {
							cs.Width = 400;
							cs.Caption = "Спецификация";
						});
						s.Columns.Add(c => c.ЦенаЗаЕдиницу, cs => { 
							cs.Width = 80; 
							cs.Caption = "Цена"; 
							cs.DisplayFormat.FormatType = FormatType.Numeric;
							cs.DisplayFormat.FormatString = "N2";
							cs.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
						});
						if (естьКоличествоТекстом) {
							s.Columns.Add(c => c.КоличествоЧисломИлиТекстом, cs => {
								cs.Width = 100;
								cs.Caption = "Количество";
							});
						}
						else {
							s.Columns.Add(c => c.Количество, cs => {
								cs.Width = 100;
								cs.Caption = "Количество";
								cs.DisplayFormat.FormatType = FormatType.Numeric;
								cs.DisplayFormat.FormatString = "N2";
								cs.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
							});
						}
						s.Columns.Add(c => c.ЕдиницаИзмерения, cs => { 
							cs.Width = 100; 
							cs.Caption = "Ед. измерения"; 
							cs.DisplayFormat.FormatType = FormatType.None;
							cs.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
						});
					}
				});
				// Width is the sum of column widths: 1080 in the medicine layout, 680 otherwise.
				// Height is min(20, count+1) rows: 5 specifications give 6 rows, 50 give 20.
				var s1 = new System.Drawing.Size() { Width = Control.searchLookUpEdit1View.Columns.Sum(x => x.Width), Height = (Math.Min(20, спецификации.Count + 1)) * Control.searchLookUpEdit1View.RowHeight };
				Control.searchLookUpEditСпецификация.Properties.PopupWidthMode = PopupWidthMode.ContentWidth;
				Control.searchLookUpEditСпецификация.Properties.PopupFormSize = s1;
			}
			/// <summary>
			/// Matches by external code first; an empty code skips that step, then trade name text
			/// and certificate number must both match, and an empty trade name never matches.
			/// </summary>
			public ЛпForОбъемViewModel FindЛпVm(string tradenameExternalCode, string textTradename, string textCertNum) {
				var byCode = string.IsNullOrEmpty(tradenameExternalCode) ? null : dsЛп.Items.FirstOrDefault(x => tradenameExternalCode == x.TradenameExternalCode);
				return byCode ?? dsЛп.Items.FirstOrDefault(x => {
					return (!string.IsNullOrEmpty(textTradename) && textTradename == x.TextTradename && textCertNum == x.НомерРегУдостоверения);
				});
			}
			void SetЛп(ЛпForОбъемViewModel лпvm)
			{
				// With no items or a null argument the current value is kept; otherwise the found
				// item, or null when none matches, becomes the value.
				if (!dsЛп.Items.Any() || лпvm == null) { return; }
				dsЛп.Value = FindЛпVm(лпvm.TradenameExternalCode, лпvm.TextTradename, лпvm.НомерРегУдостоверения);
			}
		}
	}
}
