/*
 * Shows one catalogue entry as a read-only card. InitAndShow stores the entry and hooks the export
 * button. It then docks the control into the given parent and fills, in this order, the header
 * rows, the characteristics grid, the НКМИ and reference ОКПД2 rows, and the panel of standard
 * contracts and decrees. Standard-contract links open a URL directly. The export button and decree
 * links only raise ExportToExcelClicked and ПостановлениеClicked, so whoever subscribes does the
 * work. GetSelectedElements hands back the entry passed to InitAndShow.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Decree;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.Utility;

#endregion

namespace Costs.Presentation.Forms.СправочникКТРУ
{
	public partial class КарточкаКтруView : XtraUserControl, IКарточкаКтруView, IВыборКТРУ
	{
		/// <summary>
		/// Set by InitAndShow and returned by GetSelectedElements, so before InitAndShow runs the
		/// returned list holds a single null.
		/// </summary>
		private Costs.Domain.ReadonlyСправочники.КТРУ parentKtru;
		/// <summary>
		/// Comments longer than this are first shown collapsed to their first 190 characters with a
		/// toggle link; since 190 &lt; 200, the cut in the collapse method always stays in range.
		/// </summary>
		private const int MaxCommentLength = 200;

		/// <summary>
		/// Событие клика по выгрузке в эксель
		/// </summary>
		public event EventHandler ExportToExcelClicked = (a, b) => { };


		/// <summary>
		/// Событие клика по постановлению
		/// </summary>
		public event EventHandler<КодПостановления> ПостановлениеClicked = (a, b) => { };

		#region C-tor

		public КарточкаКтруView()
		{
			InitializeComponent();
		}

		#endregion

		#region Implementation of IView

		public bool IsModal => false;

		public string Title => "Просмотр характеристик";

		[Obsolete("Не используется")] public event EventHandler Closed;

		[Obsolete("Не используется")] public event EventHandler Shown;

		public event FormClosingEventHandler FormClosing;

		/// <summary>
		/// Инициализация и открытие
		/// </summary>
		public void InitAndShow(Costs.Domain.ReadonlyСправочники.КТРУ parentKtru, List<КодСПостановлением> постановления,
			List<ТиповойКонтракт> типовыеКонтракты, Control parentControl)
		{
			// Call once per instance: each call adds another Click handler and appends another set
			// of decree items to the group.
			this.parentKtru = parentKtru;

			excelBtn.Click += ExcelBtn_Click;

			// Docking comes before filling; the fill methods only set texts and visibility on
			// controls already created by InitializeComponent.
			SetToControl(parentControl);

			InitОсновнаяИнформация(parentKtru);
			InitХарактеристики(parentKtru);
			InitКлассификации(parentKtru);
			InitПостановленияИТиповыеКонтракты(постановления, типовыеКонтракты);
		}

		/// <summary>
		/// Forwards the button click with this card as sender, so subscribers can tell which card
		/// asked for the export.
		/// </summary>
		private void ExcelBtn_Click(object sender, EventArgs e)
		{
			ExportToExcelClicked(this, EventArgs.Empty);
		}

		#endregion

		#region Private

		/// <summary>
		/// Docks the card to fill the given parent and makes it visible; parent must be non-null.
		/// </summary>
		private void SetToControl(Control parent)
		{
			Parent = parent;
			parent.Controls.Add(this);
			Dock = DockStyle.Fill;
			Visible = true;
		}

		private void InitКлассификации(Costs.Domain.ReadonlyСправочники.КТРУ parentKtru)
		{
			InitНКМИ(parentKtru);
			InitСправочноОкпд(parentKtru);
		}

		private void InitНКМИ(Costs.Domain.ReadonlyСправочники.КТРУ parentKtru)
		{
			// Only classifications with IsНКМИ are listed; with none the whole layout row is
			// hidden, not just emptied.
			var нкмиList = parentKtru.Классификации.Where(x => x.IsНКМИ()).ToList();
			ControlHelper.SetVisible(layoutControlItemНКМИ, нкмиList.Any());
			// One line per classification, sorted by code, as "code, value".
			нкмиMemoEdit.Lines = нкмиList.OrderBy(x => x.Код).Select(x => $"{x.Код}, {x.Значение}").ToArray();
		}

		private void InitСправочноОкпд(Costs.Domain.ReadonlyСправочники.КТРУ parentKtru)
		{
			// The entry's own КодОКПД is excluded because it already appears in the ОКПД2 row;
			// e.g. with КодОКПД "A" and ОКПД2 classifications "A" and "B", only "B - …" is listed.
			var спрокОкпдList = parentKtru.Классификации.Where(x => x.IsОКПД2())
				.Where(x => x.Код != parentKtru.КодОКПД).ToList();
			ControlHelper.SetVisible(layoutControlItemСправочноОкпд, спрокОкпдList.Any());
			справочноОкпдMemoEdit.Lines =
				спрокОкпдList.OrderBy(x => x.Код).Select(x => $"{x.Код} - {x.Значение}").ToArray();
		}

		/// <summary>
		/// Characteristics of the entry, one row each: name, values, unit and whether it must be applied.
		/// With none the grid is hidden and the empty item shows in its place.
		/// </summary>
		private void InitХарактеристики(Costs.Domain.ReadonlyСправочники.КТРУ parentKtru)
		{
			// A null characteristics list is treated as empty, so the two visibility calls below
			// always show exactly one of the grid and the "no characteristics" item.
			var характеристики = (parentKtru.Характеристики ?? new List<ХарактеристикаКТРУЭлементСправочника>()).ToList();
			ControlHelper.SetVisible(layoutControlItemКтруGrid, характеристики.Any());
			ControlHelper.SetVisible(layoutControlItemХарактеристикНет, !характеристики.Any());
			характеристикиGridView.Init(new Mirivex.Controls.GroupList.ColumnBuilder<ХарактеристикаКТРУЭлементСправочника>()
				.String("Наименование характеристики", x => x.Наименование).Width(250)
				.String("Значение характеристики", x => string.Join("; ", (x.Значения ?? new List<ЗначениеХарактеристикиКТРУЭлементСправочника>()).Select(v => v.ЗначениеБезЕдиницИзмерения()))).Width(250)
				.String("Единица измерения", x => ЕдиницыИзмеренияИзЗначений(x))
				.String("Обязательна к применению", x => x.ОбязательнаКПрименению ? "Да" : "Нет"),
				x => x.Код);
			характеристикиGridView.AddItems(характеристики);
		}

		/// <summary>
		/// Takes the unit from the first value only; returns "" when the characteristic, its
		/// values, the first value or its unit is null.
		/// </summary>
		private string ЕдиницыИзмеренияИзЗначений(ХарактеристикаКТРУЭлементСправочника x)
		{
			return x?.Значения?.FirstOrDefault()?.ЕдиницаИзмерения?.Наименование ?? "";
		}

		private void InitОсновнаяИнформация(Costs.Domain.ReadonlyСправочники.КТРУ parentKtru)
		{
			наименованиеTextEdit.Text = parentKtru.Код + " - " + parentKtru.Описание;
			// Shows the start date as dd.MM.yyyy, or "-" when the entry has none.
			обязательнаTextEdit.Text = !parentKtru.ДатаНачалаДействия.HasValue
				? "-"
				: parentKtru.ДатаНачалаДействия.Value.ToString("dd.MM.yyyy");
			окпд2TextEdit.Text = parentKtru.КодОКПД + " - " + parentKtru.НаименованиеОКПД;
			// The description row is hidden when the detailed description is null or empty.
			ControlHelper.SetVisible(описаниеLayoutControlItem, !string.IsNullOrEmpty(parentKtru.ПодробноеОписание));
			описаниеTextEdit.Text = parentKtru.ПодробноеОписание;
			укрупненнаяTextEdit.Text = parentKtru.ЯвляетсяШаблоном ? "Да" : "Нет";
			// All units of the entry are joined with "; " on one line.
			единицаИзмеренияTextEdit.Text = string.Join("; ", parentKtru.ЕдиницаИзмеренияList.Select(x => x.Наименование));
		}

		/// <summary>
		/// найденныеПостановления must be non-null, since the loop enumerates it unconditionally;
		/// типовыеКонтракты may be null or empty, and then no contracts item is added.
		/// </summary>
		private void InitПостановленияИТиповыеКонтракты(List<КодСПостановлением> найденныеПостановления,
			List<ТиповойКонтракт> типовыеКонтракты)
		{
			if (типовыеКонтракты != null && типовыеКонтракты.Any())
			{
				// Each contract becomes an <href> tag whose target is its search URL and whose
				// text is its Number, sorted by Number and separated by spaces.
				var typeContractsString = string.Join(" ",
					типовыеКонтракты.OrderBy(x => x.Number)
						.Select(x => "<href=" + x.GetSearchUrl() + ">" + x.Number + "</href>"));
				var linkТиповые = new HyperlinkLabelControl();
				var hyperlinkItem = new LayoutControlItem
				{
					Control = linkТиповые,
					TextVisible = true,
					Text = "Найдены типовые контракты:"
				};
				hyperlinkItem.AppearanceItemCaption.Font = new Font(hyperlinkItem.AppearanceItemCaption.Font, FontStyle.Bold);
				постановленияGroup.Items.AddRange(new BaseLayoutItem[] {hyperlinkItem});
				linkТиповые.Text = typeContractsString;
				linkТиповые.HyperlinkClick += Link_HyperlinkClick;
			}

			// Decrees are processed in descending УсловныйКод; each gets a link item and, beside
			// it on the same line, a comment label.
			foreach (var постановление in найденныеПостановления.OrderByDescending(x => x.УсловныйКод))
			{
				var link = new HyperlinkLabelControl();
				var item = new LayoutControlItem {Control = link, TextVisible = false, TextAlignMode = TextAlignModeItem.AutoSize};

				var labelComments = new LabelControl();
				labelComments.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
				labelComments.AllowHtmlString = true;

				// Only over-long comments get the collapsed form with a toggle; shorter ones are
				// shown whole, with null turned into "".
				if (!string.IsNullOrEmpty(постановление.Комментарий) && постановление.Комментарий.Length > MaxCommentLength)
				{
					СделатьСвернутыйКомментарийКПостановлению(labelComments, постановление.Комментарий);
					// The closure keeps the full comment, so each toggle rebuilds the text from it
					// rather than from the shortened label text.
					labelComments.HyperlinkClick +=
						(s, a) => { СвернутьИлиРазвернутьКомментарийКПостановлению(labelComments, постановление.Комментарий); };
				}
				else
				{
					labelComments.Text = постановление.Комментарий ?? "";
				}

				var itemComments = new LayoutControlItem
				{
					Control = labelComments,
					TextVisible = false,
					StartNewLine = false,
					FillControlToClientArea = false,
					Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10)
				};

				// The comment item is added only when the comment has visible text; otherwise the
				// label is created but never placed.
				if (!string.IsNullOrWhiteSpace(постановление.Комментарий))
				{
					постановленияGroup.Items.AddRange(new BaseLayoutItem[] {item, itemComments});
				}
				else
				{
					постановленияGroup.Items.AddRange(new BaseLayoutItem[] {item});
				}

				link.Text = постановление.ИмяПостановления;
				// The tooltip always carries the full comment, even when the label shows it
				// collapsed.
				link.ToolTip = постановление.Комментарий;
				link.HyperlinkClick += (s, a) => { OnПостановлениеClicked(постановление.УсловныйКод); };
			}

			// The bold heading label is added only when there is at least one decree.
			if (найденныеПостановления.Any())
			{
				var label = new LabelControl();

				var item = new LayoutControlItem {Control = label, TextVisible = false, TextAlignMode = TextAlignModeItem.AutoSize};
				постановленияGroup.Items.AddRange(new BaseLayoutItem[] {item});
				label.Text = "Попадает под постановления:";
				label.Font = new Font(label.Font, FontStyle.Bold);
			}
		}

		private void СделатьСвернутыйКомментарийКПостановлению(LabelControl label, string text)
		{
			// With auto-size off, the label keeps its fixed size; this mode also marks the
			// collapsed state for the toggle.
			label.AutoSizeMode = LabelAutoSizeMode.None;
			label.Text = text.Substring(0, 190);
			label.Text += "<href=''> показать больше</href>";
		}

		private void СделатьРазвернутыйКомментарийКПостановлению(LabelControl label, string text)
		{
			// Vertical auto-size lets the label grow in height to fit the full comment; this mode
			// marks the expanded state.
			label.AutoSizeMode = LabelAutoSizeMode.Vertical;
			label.Text = text;
			label.Text += "<href=''> Показать меньше</href>";
		}

		/// <summary>
		/// The current state is read from AutoSizeMode alone: Vertical means expanded, so the click
		/// collapses; anything else expands.
		/// </summary>
		private void СвернутьИлиРазвернутьКомментарийКПостановлению(LabelControl label, string text)
		{
			if (label.AutoSizeMode == LabelAutoSizeMode.Vertical)
			{
				СделатьСвернутыйКомментарийКПостановлению(label, text);
			}
			else
			{
				СделатьРазвернутыйКомментарийКПостановлению(label, text);
			}
		}

		/// <summary>
		/// Opens the target of the clicked standard-contract link.
		/// </summary>
		private void Link_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
		{
			UrlHelper.OpenUrl(e.Link);
		}

		private void OnПостановлениеClicked(КодПостановления условныйКод)
		{
			ПостановлениеClicked(this, условныйКод);
		}

		#endregion

		#region Реализация интерфейса IВыборКТРУ

		/// <summary>
		/// Always a one-item list: the entry this card shows.
		/// </summary>
		public List<IЭлементСправочника> GetSelectedElements()
		{
			return new List<IЭлементСправочника> {parentKtru};
		}

		#endregion
	}
}
