using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты {
	/// <summary>
	/// Информация о проведенном расторжении контракта
	/// </summary>
	[Description("Расторжение")]
	public class Расторжение : VersionedEntityImpl, ICopyFactory<Расторжение>, IValidable {
		private ICollection<ПрикрепленныйФайлВРасторжении> файлы = new List<ПрикрепленныйФайлВРасторжении>();

		private string _причинаРасторженияКонтрактаCode = "";

		private string _причинаРасторженияКонтрактаДокументCode = "";

		/// <summary>
		/// Фактически оплачено заказчиком.
		/// </summary>
		public virtual decimal? ФактическиОплаченоЗаказчиком { get; set; }

		/// <summary>
		/// Дата расторжения контракта.
		/// </summary>
		public virtual DateTime ДатаРасторженияКонтракта { get; set; }

		/// <summary>
		/// ЕИС Причина расторжения контракта.
		/// </summary>
		public virtual string ПричинаРасторженияКонтрактаДопТекст { get; set; }

		/// <summary>
		/// ЕИС Причина расторжения контракта.
		/// </summary>
		public virtual string ПричинаРасторженияКонтрактаCode {
			get { return _причинаРасторженияКонтрактаCode; }
			set { _причинаРасторженияКонтрактаCode = value ?? ""; }
		}

		/// <summary>
		/// Дата формирования документа об одностороннем отказе от исполнения контракта.
		/// </summary>
		public virtual DateTime ДатаДокумента { get; set; }
		
		/// <summary>
		/// ЕИС Номер внесенной записи (документа об одностороннем отказе от исполнения контракта).
		/// </summary>
		public virtual string НомерДокумента { get; set; }

		/// <summary>
		/// ЕИС Причина расторжения контракта.
		/// </summary>
		public virtual string ПричинаРасторженияКонтрактаДокументCode {
			get { return _причинаРасторженияКонтрактаДокументCode; }
			set { _причинаРасторженияКонтрактаДокументCode = value ?? ""; }
		}

		/// <summary>
		/// ЕИС Дата принятия решения об одностороннем отказе.
		/// </summary>
		public virtual DateTime? ДатаРешения { get; set; }

		public virtual string PrintFileList()
		{
			// Returns file names sorted and comma-separated; null collection gives an empty
			// string.
			if (файлы == null) return string.Empty;
			var files = файлы.Select(x => x.Name).OrderBy(x => x);
			return string.Join(", ", files);
		}

		/// <summary>
		/// Возвращает список документов о Расторжении
		/// </summary>
		public virtual ICollection<ПрикрепленныйФайлВРасторжении> Файлы {
			// Reading the collection never returns null, but the setter accepts null, which the
			// next read replaces with an empty list.
			get { return файлы ?? (файлы = new List<ПрикрепленныйФайлВРасторжении>()); }
			set { файлы = value; }
		}

		public Расторжение() { }

		public virtual Расторжение CreateCopy() {
			var copy = (Расторжение)CloneWithoutId();
			// Attached files are copied one by one without ids, so the copy shares no file
			// entities with the source.
			copy.Файлы = Файлы.Select(x => x.CreateCopy()).ToList();
			return copy;
		}

		public virtual ValidationResult Validate() {
			var validationResult = new ValidationResult();

			// Only a missing extra reason text is reported, and only as a warning.
			if (string.IsNullOrWhiteSpace(ПричинаРасторженияКонтрактаДопТекст)) {
				validationResult.AddWarning("Укажите причину расторжения контракта");
			}

			return validationResult;
		}

		public override string ToString() {
			return $"{ДатаРасторженияКонтракта:dd.MM.yyyy} (фактически оплачено: {ФактическиОплаченоЗаказчиком:f2} руб.)";
		}

		protected bool Equals( Расторжение other )
		{
			// Equality uses only the paid amount and the termination date; Id, reasons and files
			// are ignored. GetHashCode uses the same two fields.
			return Equals( ФактическиОплаченоЗаказчиком, other.ФактическиОплаченоЗаказчиком ) && ДатаРасторженияКонтракта.Equals( other.ДатаРасторженияКонтракта );
		}

		public override bool Equals( object obj )
		{
			if ( ReferenceEquals( null, obj ) ) return false;
			if ( ReferenceEquals( this, obj ) ) return true;
			// Exact type check, so subclasses never compare equal to the base type.
			if ( obj.GetType() != this.GetType() ) return false;
			return Equals( (Расторжение)obj );
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return ( ФактическиОплаченоЗаказчиком.GetHashCode() * 397 ) ^ ДатаРасторженияКонтракта.GetHashCode();
			}
		}
	}
}
