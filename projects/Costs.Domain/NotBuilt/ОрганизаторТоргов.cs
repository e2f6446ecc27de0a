using System;

using Mirivex.Domain;           // IAggregateRoot, EntityImpl
using Mirivex.Clr;
using Mirivex.Clr.Standard;     // ValidationResult
using Mirivex.Domain.Standard_1_2; // ICopyFactory


namespace Costs.Domain
{
	/// <summary> Организатор торгов. </summary>
    [Description("Организатор торгов")]
	public class ОрганизаторТоргов : VersionedEntityImpl, IValidable, 
                                    ICopyFactory<ОрганизаторТоргов>
	{
		/// <summary> ИНН. </summary>
        public virtual string ИНН { get; set; }
		/// <summary> КПП. </summary>
        public virtual string КПП { get; set; }
		/// <summary> Наименование. </summary>
        public virtual string Наименование { get; set; }
		/// <summary> Реестровый номер в СПЗ. </summary>
        public virtual string РеестровыйНомерВСПЗ { get; set; }

		/// <summary> Конструктор. </summary>
        public ОрганизаторТоргов() {}

		/// <summary> Конструктор. </summary>
        public ОрганизаторТоргов(string наименование)
		{
			Наименование = наименование;
		}

        /// <summary> Проверить корректность. </summary>
        public virtual ValidationResult Validate()
        {
            var validationResult = new ValidationResult();

            // Only the registry number is required. ИНН, КПП and Наименование are not checked.
            if (string.IsNullOrEmpty(РеестровыйНомерВСПЗ))
            {
                // If Наименование is null, the message still builds, with an empty name.
                validationResult.AddError("Необходимо указать реестровый номер организатора торгов " + Наименование +
                                          ".");
            }

            return validationResult;
        }

		/// <summary> Приведение к строке. </summary>
		public override string ToString()
		{
			// The display order is name first, then registry number, then "-" when neither is set.
			if ( !string.IsNullOrEmpty(Наименование) )
			{
				return Наименование;
			}
		    if (!String.IsNullOrWhiteSpace(РеестровыйНомерВСПЗ))
		    {
                // Whitespace-only registry numbers are skipped here, even though Validate accepts
                // them.
                return "Реестровый номер в СПЗ: " + РеестровыйНомерВСПЗ;		        
		    }

			return "-";
		}

        /// <summary> Создать копию. </summary>
        public virtual ОрганизаторТоргов CreateCopy() { return (ОрганизаторТоргов)this.CloneWithoutId(); }

	}
}
