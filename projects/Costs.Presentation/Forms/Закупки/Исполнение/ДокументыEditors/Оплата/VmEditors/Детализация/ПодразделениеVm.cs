/*
 * ПодразделениеVm is the grid-side подразделение value. Two instances of the same type are equal
 * when their Id matches. ParentId is not part of equality, and a missing name displays as "Не
 * выбрано".
 */
namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Оплата.VmEditors.Детализация 
{
	internal class ПодразделениеVm
	{
		public int Id { get; set; }
		public int? ParentId { get; set; }
		public string Наименование { get; set; }

		public override string ToString()
		{
			return Наименование ?? "Не выбрано";
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() != GetType())
				return false;
			var подразделение = (ПодразделениеVm) obj;
			return подразделение.Id == Id;
		}

		public override int GetHashCode()
		{
			return Id;
		}

		public string Title => ToString();
	}
}
