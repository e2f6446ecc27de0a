using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ЛекарственныеПрепараты
{
	/// <summary>
	/// Базовый тип лекарственного препарата для закупки
	/// </summary>
	public class ЛекарственныйПрепарат4ЗакупкаBase : ЛекарственныйПрепаратBase, ICopyFactory<ЛекарственныйПрепарат4ЗакупкаBase>
	{
		/// <summary>
		/// Тип позиции закупки по классификации КТРУ
		/// </summary>
		public virtual string Тип { get; set; }

		/// <summary>
		/// Количество
		/// </summary>
		public virtual decimal? Количество { get; set; }

		/// <summary>
		/// Название группы взаимозаменяемости
		/// </summary>
		public virtual string НазваниеГруппыВзаимозаменяемости { get; set; }

		/// <summary>
		/// Коэффициент кратности
		/// </summary>
		public virtual decimal? КоэффициентКратности { get; set; }

		/// <summary>
		/// Конструктор. Предназначен для FluentNHibernate
		/// </summary>
		public ЛекарственныйПрепарат4ЗакупкаBase() { }

		/// <summary>
		/// Конструктор-копировщик
		/// </summary>
		/// <param name="лекарственныйПрепарат4ЗакупкаBase">Базовый тип лекарственного препарата для закупки</param>
		public ЛекарственныйПрепарат4ЗакупкаBase(ЛекарственныйПрепарат4ЗакупкаBase лекарственныйПрепарат4ЗакупкаBase)
		{
			// Common drug fields are assigned first, then the purchase-specific fields; a null
			// source throws NullReferenceException here.
			AssignFrom(лекарственныйПрепарат4ЗакупкаBase);
			Тип = лекарственныйПрепарат4ЗакупкаBase.Тип;
			Количество = лекарственныйПрепарат4ЗакупкаBase.Количество;
			НазваниеГруппыВзаимозаменяемости = лекарственныйПрепарат4ЗакупкаBase.НазваниеГруппыВзаимозаменяемости;
			КоэффициентКратности = лекарственныйПрепарат4ЗакупкаBase.КоэффициентКратности;
		}

		/// <summary>
		/// Конструктор-копировщик
		/// </summary>
		/// <param name="dto">Dto</param>
		public ЛекарственныйПрепарат4ЗакупкаBase(ЛекарственныйПрепаратDto dto)
		{
			// Количество is not taken from the DTO, so it stays null on objects built this way.
			AssignFrom(dto);
			Тип = dto.Тип;
			НазваниеГруппыВзаимозаменяемости = dto.НазваниеГруппыВзаимозаменяемости;
			КоэффициентКратности = dto.КоэффициентКратности;
		}

		/// <summary>
		/// Creates new copy object of entity
		/// </summary>
		/// <returns>Копия объекта</returns>
		public virtual ЛекарственныйПрепарат4ЗакупкаBase CreateCopy()
		{
			// The cloned object has no identifier, so it is saved as a new record; the four
			// purchase fields are set explicitly on top of the clone.
			var result = (ЛекарственныйПрепарат4ЗакупкаBase)CloneWithoutId();
			result.Тип = Тип;
			result.Количество = Количество;
			result.НазваниеГруппыВзаимозаменяемости = НазваниеГруппыВзаимозаменяемости;
			result.КоэффициентКратности = КоэффициентКратности;
			return result;
		}
	}
}
