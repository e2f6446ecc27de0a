/*
 * КбкVm is the grid-side КБК value. Equality and hash use Код only, and a null code displays as
 * "Не выбран".
 */
using System;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Оплата.VmEditors.Детализация 
{
	class КбкVm
	{
		public string Код { get; set; }

		public override string ToString()
		{
			return Код ?? "Не выбран";
		}

		public override bool Equals(object obj)
		{
			return string.Equals((obj as КбкVm)?.Код, Код);
		}

		public override int GetHashCode()
		{
			return Код?.GetHashCode() ?? 0;
		}

		public string Title => ToString();
	}
}
