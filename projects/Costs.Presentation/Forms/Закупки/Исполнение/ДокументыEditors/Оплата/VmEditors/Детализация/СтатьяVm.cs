/*
 * СтатьяVm is the grid-side статья value and is compared by Код only. It displays as "Код -
 * Описание", as Код alone when the description is blank, or as "Не выбрана" without a code.
 */
using System;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Оплата.VmEditors.Детализация 
{
	internal class СтатьяVm
	{
		public string Код { get; set; }
		public string Описание { get; set; }

		public override string ToString()
		{
			if (string.IsNullOrEmpty(Код))
				return "Не выбрана";
			if (string.IsNullOrWhiteSpace(Описание))
				return Код;
			return Код + " - " + Описание;
		}


		public override bool Equals(object obj)
		{
			return string.Equals((obj as СтатьяVm)?.Код, Код);
		}

		public override int GetHashCode()
		{
			return Код?.GetHashCode() ?? 0;
		}

		public string Title => ToString();
	}
}
