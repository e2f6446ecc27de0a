/*
 * Wraps one free-text description as a versioned entity. ToString shows the description, or a
 * placeholder when it is unset. Validate reports an error when the description is empty.
 * CreateCopy returns the CloneWithoutId result cast back to this type.
 */
namespace Costs.Domain.Характеристики
{
	using Mirivex;
	using Mirivex.Clr;
	using Mirivex.Clr.Standard;
	using Mirivex.Domain;
	using Mirivex.Domain.Standard_1_2;

	[Description("Значение качественной характеристики")]
	public class ЗначениеКачественнойХарактеристикиЗакупки: VersionedEntityImpl, ICopyFactory<ЗначениеКачественнойХарактеристикиЗакупки>, IValidable
	{
		public virtual string ОписаниеКачественнойХарактеристики { get; set; }

		public override string ToString()
		{
			return this.ОписаниеКачественнойХарактеристики ?? "(без описания)";
		}
		
		public virtual ValidationResult Validate()
		{
			var r = new ValidationResult();
			if (this.ОписаниеКачественнойХарактеристики.IsNullOrEmpty())
			{
				r.AddError("Нужно указать описание качественной характеристики");
			}

			return r;
		}

		public virtual ЗначениеКачественнойХарактеристикиЗакупки CreateCopy()
		{
			return (ЗначениеКачественнойХарактеристикиЗакупки)this.CloneWithoutId();
		}
	}
}
