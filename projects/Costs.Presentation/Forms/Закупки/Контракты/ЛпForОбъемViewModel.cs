using System;
using Mirivex.UICommon;
using Costs.Domain.ЛекарственныеПрепараты;

namespace Costs.Presentation.Forms.Закупки.Контракты
{
	/// <summary>Представляет Монопрепарат страницы Выбор ЛП в Объемах
	/// </summary>
	public class ЛпForОбъемViewModel
	{
		/// <summary>
		/// The caption function is called on every read of Описание and ToString, and the result is
		/// not cached.
		/// </summary>
		readonly Func<ЛекарственныйПрепарат4Контракт, string> _getЛпCaption;
		readonly ЛекарственныйПрепарат4Контракт _лп;

		/// <summary>
		/// Конструктор, принимает лекарственный препарат и 
		/// функция получения описания лекарственного препарата
		/// </summary>
		public ЛпForОбъемViewModel(ЛекарственныйПрепарат4Контракт лп, Func<ЛекарственныйПрепарат4Контракт, string> getЛпCaption)
		{
			_лп = лп;
			_getЛпCaption = getЛпCaption;
		}

		/// <summary>
		/// Свойство возвращает лекарственный препарат
		/// </summary>
		public ЛекарственныйПрепарат4Контракт Лп => _лп;


		/// <summary>
		/// Свойство возвращает значение описания лекарственного препарата
		/// </summary>
		public string Описание => _getЛпCaption(_лп);


		/// <summary>
		/// Свойство возвращает значение торгового наименования
		/// </summary>
		public string TextTradename
		{
			get
			{
				// When an external trade-name code is present, the trade name is hidden. At most
				// one of TextTradename and TradenameExternalCode is then meant for display.
				if (!string.IsNullOrEmpty(_лп.ВнешнийКодТН))
				{
					return null;
				}
				return _лп.ТорговоеНаименование;
			}
		}


		/// <summary>
		/// Свойство возвращает значение внешнего кода торгового наименования
		/// </summary>
		public string TradenameExternalCode => _лп.ВнешнийКодТН; 
		/// <summary>
		/// Свойство возвращает значение номера регистрационного удостоверения
		/// </summary>
		public string НомерРегУдостоверения
		{
			get { return _лп.НомерРегУдостоверения; }
		}

		/// <summary>
		/// Свойство возвраящает значение описания препарата
		/// </summary>
		public override string ToString()
		{
			// List and combo controls display the caption through this method.
			return Описание;
		}

	}
}
