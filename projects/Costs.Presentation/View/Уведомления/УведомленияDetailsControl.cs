/*
 * Shows the notifications for one date as a set of tabs, one tab per notification type. The
 * constructor first builds the grid columns for each tab, then registers a Page record for every
 * tab, then restyles the tabs from that list. UpdateDetails groups the incoming notifications by
 * type, refills each grid and shows only the tabs whose type occurs. SetPalette gives each tab a
 * coloured square taken from the palette. Link and hyperlink clicks are not handled here; they are
 * passed on to subscribers through the public events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Controls.GroupList;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Costs.Domain;
using Mirivex.UICommon;
using Mirivex.Controls.Utility;
using Costs.Presentation.Properties;
using Costs.Models;
using DevExpress.Utils;
using System.Windows.Forms.VisualStyles;

namespace Costs.Presentation.View.Уведомления
{
	public partial class УведомленияDetailsControl : XtraUserControl, IУведомленияDetailsControl
    {
		#region Page

		/// <summary>
		/// Links a notification type to its tab group and, where the tab has one, to its
		/// explanatory label and that label's layout item; the licence page sets neither, so both
		/// stay null.
		/// </summary>
		class Page
		{
            public NotificationType NotificationType;
			public DevExpress.XtraLayout.LayoutControlGroup TabPage;
			public LabelControl Label;
			public DevExpress.XtraLayout.LayoutControlItem LabelLayoutControlItem;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// InitializeComponent must run first because every later step uses the designer fields,
		/// and InitPages must run before SetupCommonDesign and SetPalette because both walk _pages.
		/// </summary>
		public УведомленияDetailsControl()
		{
			InitializeComponent();

			InitПользовательские();
			InitРазместитьИзвещение();
			InitНужноЗакрытьЭтап();
			InitЭтапПроведения();
			InitСрокиОтчетности();
			InitPages();
			SetupCommonDesign();
		}

		private void InitPages()
		{
			_pages.Add(new Page
			{
				NotificationType = NotificationType.ОкончаниеЛицензии,
				TabPage = layoutControlGroupЛицензия,
			});

			_pages.Add(new Page
			{
				NotificationType = NotificationType.Пользовательское,
				TabPage = layoutControlGroupПользовательские,
				Label = labelControlПользовательскоеУведомление,
				LabelLayoutControlItem = layoutControlItemПользовательскоеУведомлениеLabel,
			});

			_pages.Add(new Page
			{
				NotificationType = NotificationType.РазместитьИзвещение,
				TabPage = layoutControlGroupРазместитьИзвещение,
				Label = labelControlНужноРазместитьИзвещение,
				LabelLayoutControlItem = layoutControlItemРазместитьИзвещениеLabel,
			});

			_pages.Add(new Page
			{
				NotificationType = NotificationType.СрокЗавершенияКонтракта,
				TabPage = layoutControlGroupНужноЗакрытьКонтракт,
				Label = labelControlНужноЗакрытьЭтап,
				LabelLayoutControlItem = layoutControlItemЗакрытьЭтапLabel,
			});

			_pages.Add(new Page
			{
				NotificationType = NotificationType.ЭтапПроведения,
				TabPage = layoutControlGroupЭтапПроведения,
				Label = labelControlЭтапПроведения,
				LabelLayoutControlItem = layoutControlItemЭтапПроведенияLabel,
			});

			_pages.Add(new Page
			{
				NotificationType = NotificationType.СрокОтчетности,
				TabPage = layoutControlGroupСрокиОтчетности,
				Label = labelControlСрокОтчетности,
				LabelLayoutControlItem = layoutControlItemСрокОтчетностиLabel,
			});
		}

		/// <summary>
		/// Overrides the designer's per-control styling in one place, so all tabs look alike. For
		/// example, the user-notification label is set to indent 5 with no padding in the designer,
		/// and after this it has indent 10 and 5 pixels of padding left and right. The label layout
		/// items are hidden here, so the explanatory texts do not show unless something makes them
		/// visible again.
		/// </summary>
		private void SetupCommonDesign()
		{
			// TabHeader
			foreach(var appearance in _pages.SelectWith(x=>x.TabPage).SelectMany(GetTabHeaderAppences))
				appearance.Font = new Font(appearance.Font, FontStyle.Bold);

			// Label
			foreach (var label in _pages.SelectWith(x => x.Label))
			{
				label.IndentBetweenImageAndText = 10;
				label.Padding = new Padding(0) { Left = 5, Right = 5 };
			}

			// Item
			foreach(var label in _pages.SelectWith(x=>x.LabelLayoutControlItem))
				label.SetVisible(false);
		}

		/// <summary>
		/// Yields a single appearance so SelectMany can flatten the tab headers into one sequence.
		/// </summary>
		private IEnumerable<AppearanceObject> GetTabHeaderAppences(DevExpress.XtraLayout.LayoutControlGroup group)
		{
			yield return group.AppearanceTabPage.Header;
		}

		#endregion

		#region Init's

		private void InitПользовательские()
		{
			// The Закупка link column raises RelatedEntityClick with the clicked row's
			// notification, and this control as the sender.
			var builder = new ColumnBuilder<УведомлениеПоЗакупкеПользовательское>()
				.String("Напоминание", x => x.Message).Width(300)
				.Object("Закупка", x => x.RelatedEntity).Width(300).Link(x => RelatedEntityClick(this, x));

			dxGridViewПользовательские.Init(builder, x => 0);
		}

		private void InitРазместитьИзвещение()
		{
			var builder = new ColumnBuilder<УведомлениеПоЗакупке>()
				.Object("Закупка", x => x.RelatedEntity).Width(300).Link(x => RelatedEntityClick(this, x));

			dxGridViewРазместитьИзвещение.Init(builder, x => 0);
		}

		private void InitНужноЗакрытьЭтап()
		{
			var builder = new ColumnBuilder<УведомлениеПоЗакупке>()
				.Object("Закупка", x => x.RelatedEntity).Width(300).Link(x => RelatedEntityClick(this, x));

			dxGridViewНужноЗакрытьЭтап.Init(builder, x => 0);
		}

		private void InitЭтапПроведения()
		{
			var builder = new ColumnBuilder<УведомлениеПоЗакупкеЭтапПроведения>()
				.String("Этап проведения", x => x.Этап).Width(150).SortByDefault(SortOrder.Ascending)
				.Object("Закупка", x => x.RelatedEntity).Width(300).Link(x => RelatedEntityClick(this, x))
				.String("Информация", x=>x.Информация)
				.String("Место", x=>x.Место)
				;

			dxGridViewЭтапПроведения.Init(builder, x => 0);
		}

		private void InitСрокиОтчетности()
		{
			// Report-deadline rows raise RelatedReportClick instead of RelatedEntityClick, so that
			// subscribers receive the more specific notification type.
			var builder = new ColumnBuilder<УведомлениеПоСрокамОтчетности>()
                .String("Срок отчетности", x => x.Message).Link(x => RelatedReportClick(this, x)).Width(300)
                .SortByDefault(SortOrder.Ascending);

			dxGridViewСрокОтчетности.Init(builder, x => 0);
		}

        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check even
        /// when nothing subscribes.
        /// </summary>
        public event ObjectHandler<УведомлениеПоСрокамОтчетности> RelatedReportClick = (a, b) => { };

        public event ObjectHandler<Уведомление> RelatedEntityClick = (a, b) => { };

        #endregion

        #region SetPalette

        /// <summary>
        /// Keeps the palette and gives each registered page a 16×16 bitmap filled with the palette
        /// colour for that page's type. The graphics object and the brush are disposed after the
        /// fill, while the bitmap itself is handed to the tab caption and stays in use there.
        /// </summary>
        public void SetPalette(УведомленияViewControlPalette palette)
        {
            _palette = palette;

            foreach (var page in _pages)
            {
                var bitmap = new Bitmap(16, 16);
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    using (Brush brush = new SolidBrush(_palette[page.NotificationType]))
                    {
                        graphics.FillRectangle(brush, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                        page.TabPage.CaptionImageOptions.Image = bitmap;
                    }
                }
            }
        }

        #endregion

        #region UpdateDetails

        /// <summary>
        /// Groups the notifications into a dictionary of lists keyed by type. For example, two
        /// Пользовательское items and one ЭтапПроведения item give two keys, so only those two tabs
        /// stay visible. Every other grid is cleared and its tab is hidden, and the licence tab
        /// only has its visibility changed because it has no grid.
        /// </summary>
        public void UpdateDetails(IEnumerable<Уведомление> items, DateTime date)
		{
			var notificationTypesDictionary = items.WithEnumerable()
				.GroupBy(x => x.NotificationType)
				.ToDictionary(x => x.Key, x => x.ToList());

			// The finally block makes sure EndDataUpdate is called even if clearing or adding
			// throws, so the grid is never left in update mode.
			dxGridViewПользовательские.BeginDataUpdate();

			try
			{
				// Clearing comes before the type check, so rows from the previous call do not stay
				// in the grid when this type is now absent.
				dxGridViewПользовательские.ClearItems();

				var contains = notificationTypesDictionary.ContainsKey(NotificationType.Пользовательское);
				layoutControlGroupПользовательские.SetVisible(contains);

				if (contains)
					dxGridViewПользовательские.AddItems(notificationTypesDictionary[NotificationType.Пользовательское]);
			}
			finally
			{
				dxGridViewПользовательские.EndDataUpdate();
			}

			// Лицензия

			layoutControlGroupЛицензия.SetVisible(notificationTypesDictionary.ContainsKey(NotificationType.ОкончаниеЛицензии));

			// Разместить извещение

			dxGridViewРазместитьИзвещение.BeginDataUpdate();

			try
			{
				dxGridViewРазместитьИзвещение.ClearItems();

				var contains = notificationTypesDictionary.ContainsKey(NotificationType.РазместитьИзвещение);
				layoutControlGroupРазместитьИзвещение.SetVisible(contains);

				if (contains)
					dxGridViewРазместитьИзвещение.AddItems(notificationTypesDictionary[NotificationType.РазместитьИзвещение]);
			}
			finally
			{
				dxGridViewРазместитьИзвещение.EndDataUpdate();
			}

			// Закрыть этап

			dxGridViewНужноЗакрытьЭтап.BeginDataUpdate();

			try
			{
				dxGridViewНужноЗакрытьЭтап.ClearItems();

				var contains = notificationTypesDictionary.ContainsKey(NotificationType.СрокЗавершенияКонтракта);
				layoutControlGroupНужноЗакрытьКонтракт.SetVisible(contains);

				if (contains)
					dxGridViewНужноЗакрытьЭтап.AddItems(notificationTypesDictionary[NotificationType.СрокЗавершенияКонтракта]);
			}
			finally
			{
				dxGridViewНужноЗакрытьЭтап.EndDataUpdate();
			}

			// Этапы проведения

			dxGridViewЭтапПроведения.BeginDataUpdate();

			try
			{
				dxGridViewЭтапПроведения.ClearItems();

				var contains = notificationTypesDictionary.ContainsKey(NotificationType.ЭтапПроведения);
				layoutControlGroupЭтапПроведения.SetVisible(contains);

				if (contains)
					dxGridViewЭтапПроведения.AddItems(notificationTypesDictionary[NotificationType.ЭтапПроведения]);
			}
			finally
			{
				dxGridViewЭтапПроведения.EndDataUpdate();
			}

			// Сроки отчетности

			dxGridViewСрокОтчетности.BeginDataUpdate();

			try
			{
				dxGridViewСрокОтчетности.ClearItems();

				var contains = notificationTypesDictionary.ContainsKey(NotificationType.СрокОтчетности);
				layoutControlGroupСрокиОтчетности.SetVisible(contains);

				if (contains)
					dxGridViewСрокОтчетности.AddItems(notificationTypesDictionary[NotificationType.СрокОтчетности]);
			}
			finally
			{
				dxGridViewСрокОтчетности.EndDataUpdate();
			}
		}

		#endregion

        public event System.EventHandler ПродлитьЛицензиюClick = (a, b) => { };

        /// <summary>
        /// Starts with the default palette; each SetPalette call replaces it.
        /// </summary>
        private УведомленияViewControlPalette _palette = УведомленияViewControlPalette.CreateDefault();
        /// <summary>
        /// Filled once by InitPages and not changed afterwards; the order of the list is the order
        /// in which the tabs are styled and coloured.
        /// </summary>
        private readonly IList<Page> _pages = new List<Page>();

		/// <summary>
		/// Clicking any hyperlink in the licence text raises ПродлитьЛицензиюClick; the link's own
		/// target in the event arguments is not used.
		/// </summary>
		private void labelControlЛицензия_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
		{
			ПродлитьЛицензиюClick(this, EventArgs.Empty);
		}
	}
}
