/*
 * Runs a modal dialog in which the user shortens strings. Each СтрокаДляСокращения carries a name,
 * a header, the text and a maximum size. The presenter creates a fresh view on every run and keeps
 * the outcome in Result.
 */
using System;
using System.Collections.Generic;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;

namespace Costs.Presentation.Presenters.ОтправкаНаООС {
	public class СтрокаДляСокращения {
		public string НазваниеСтроки { get; set; }
		public string ЗаголовокСтроки { get; set; }
		public string Строка { get; set; }
		public int МаксимальныйРазмер { get; set; }
		public СтрокаДляСокращения(string НазваниеСтроки, string ЗаголовокСтроки, string Строка, int МаксимальныйРазмер) {
			this.НазваниеСтроки = НазваниеСтроки;
			this.ЗаголовокСтроки = ЗаголовокСтроки;
			this.Строка = Строка;
			this.МаксимальныйРазмер = МаксимальныйРазмер;
		}

		/// <summary>
		/// Used wherever the item is shown as text, as the name followed by the current string.
		/// </summary>
		public override string ToString() {
			return НазваниеСтроки + ": " + Строка;
		}
	}

	public class СокращениеResult {
		public bool Canceled { get; set; }
		/// <summary>
		/// Starts as an empty list, so a cancelled dialog leaves Strings empty rather than null.
		/// </summary>
		public List<СтрокаДляСокращения> Strings { get; set; } = new List<СтрокаДляСокращения>();
	}

	public class СокращениеПользователемPresenter : IСокращениеПользователемPresenter {
		private Func<IСокращениеПользователемView> viewCreator;

		public СокращениеResult Result { get; private set; }
		public СокращениеПользователемPresenter(Func<IСокращениеПользователемView> viewCreator) {
			this.viewCreator = viewCreator;
		}
		/// <summary>
		/// Result is replaced on every call. The strings come from the view only when the dialog
		/// was confirmed.
		/// </summary>
		public void RunDialogСократитьСтроки(List<СтрокаДляСокращения> несокращенныеСтроки) {
            Result = new СокращениеResult();
			var view = viewCreator();
			Result.Canceled = !view.ShowDialogView(несокращенныеСтроки);
			if (!Result.Canceled) {
				Result.Strings = view.GetResultStrings();
			}
		}
	}
}
