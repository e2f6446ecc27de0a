using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
	/// <summary>
	/// Сведения об объекте закупки.
	/// </summary>
	[Description("Сведения об объекте закупки")]
	public class СведенияОбОбъектеЗакупки : VersionedEntityImpl, ICopyFactory<СведенияОбОбъектеЗакупки>
	{
		#region Fields

		/// <summary>
		/// Starts as an empty list so reading ОбъектыЗакупки on a new instance never yields null
		/// unless null is assigned.
		/// </summary>
		private ICollection<ОбъектЗакупки> _объектыЗакупки = new List<ОбъектЗакупки>();

		#endregion

		#region Properties

		/// <summary>
		/// Описание объекта закупки.
		/// </summary>
		public virtual string ОписаниеОбъектаЗакупки { get; set; }
		
		/// <summary>
		/// Сведения, определяющие идентичность или однородность товара, работы, услуги.
		/// </summary>
		public virtual string СведенияОпределяющиеИдентичностьИлиОднородностьТРУ { get; set; }

		/// <summary>
		/// Объекты закупки.
		/// </summary>
		public virtual ICollection<ОбъектЗакупки> ОбъектыЗакупки
		{
			get { return _объектыЗакупки; }
			set { _объектыЗакупки = value; }
		}
		#endregion

		#region ICopyFactory
		/// <inheritdoc />
		public virtual СведенияОбОбъектеЗакупки CreateCopy()
		{
			var copy = (СведенияОбОбъектеЗакупки)CloneWithoutId();
			// Each purchase object is copied through its own CreateCopy, so the copy's list and
			// items are both new.
			copy.ОбъектыЗакупки = new List<ОбъектЗакупки>(ОбъектыЗакупки.Select(c => c.CreateCopy()));
			return copy;
		}
		#endregion

	}
}
