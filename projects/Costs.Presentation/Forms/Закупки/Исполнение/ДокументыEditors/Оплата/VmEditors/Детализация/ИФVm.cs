/*
 * ИФVm is the grid-side value for a source of financing. It is identified by Id alone, and shown
 * by name, or as "Не выбран" when none is set.
 */
namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Оплата.VmEditors.Детализация 
{
	internal class ИФVm
	{
		public int Id { get; set; }
		public string Наименование { get; set; }

		public override string ToString()
		{
			return Наименование ?? "Не выбран";
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() != GetType())
				return false;
			var иф = (ИФVm)obj;
			return иф.Id == Id;
		}

		public override int GetHashCode()
		{
			return Id;
		}

		public string Title => ToString();
	}
}
