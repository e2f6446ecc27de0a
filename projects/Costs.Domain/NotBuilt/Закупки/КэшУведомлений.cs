/*
 * Stores one cached notification as a versioned entity: a key date, a notification type, an
 * optional purchase id and text fields about a related entity, a user message, a procedure stage
 * and a reporting deadline. Each string setter stores null or empty values as given and passes
 * every other value through TrimLength. The static ContentEqual and GetContentHashCode define
 * content identity, and the comparer class at the end exposes them to hash-based collections.
 * ZakupkaId takes no part in that identity.
 */
namespace Costs.Domain.Закупки
{
	using System;
	using System.Collections.Generic;
	using Контракты;
	using Mirivex.Clr;
	using Mirivex.Domain;
	using Mirivex.Domain.Standard_1_2;

	public class КэшУведомлений: VersionedEntityImpl, IValidable, ICopyFactory<КэшУведомлений>
	{
		/// <summary>
		/// Builds an eleven-element tuple from each side and compares them element by element, so
		/// strings compare by value and nullable members compare with null semantics. Reading the
		/// private fields directly skips the getters. A null x or y throws NullReferenceException.
		/// </summary>
		public static bool ContentEqual(КэшУведомлений x, КэшУведомлений y)
		{
			return (x.KeyDate, x.NotificationType, x.relatedEntity_Name, x.relatedEntity_ClassName, x.RelatedEntity_IsAggregateRoot, x.пользовательское_Message, x.этапПроведения_Этап, x.этапПроведения_Место, x.этапПроведения_Информация, x.срокОтчетности_Message, x.СрокОтчетности_ТипОтчета) == (y.KeyDate, y.NotificationType, y.relatedEntity_Name, y.relatedEntity_ClassName, y.RelatedEntity_IsAggregateRoot, y.пользовательское_Message, y.этапПроведения_Этап, y.этапПроведения_Место, y.этапПроведения_Информация, y.срокОтчетности_Message, y.СрокОтчетности_ТипОтчета);
		}

		/// <summary>
		/// Hashes only KeyDate. KeyDate is also part of ContentEqual, so equal contents always give
		/// equal hashes. Notifications sharing a date fall into one bucket and are then told apart
		/// by ContentEqual.
		/// </summary>
		public static int GetContentHashCode(КэшУведомлений obj)
		{
			return obj.KeyDate.GetHashCode();
		}



		public virtual DateTime KeyDate { get; set; }
		public virtual NotificationType NotificationType { get; set; }
		public virtual int? ZakupkaId { get; set; }

		private string relatedEntity_Name;
		public virtual string RelatedEntity_Name
		{
			get { return relatedEntity_Name; }
			set
			{
				// This limit of 1000 is shared by every string property here except
				// ЭтапПроведения_Информация, which uses 2000.
				if (string.IsNullOrEmpty(value)) relatedEntity_Name = value;
				else relatedEntity_Name = value.TrimLength(1000);
			}
		}

		private string relatedEntity_ClassName;
		public virtual string RelatedEntity_ClassName
		{
			get { return relatedEntity_ClassName; }
			set
			{
				if (string.IsNullOrEmpty(value)) relatedEntity_ClassName = value;
				else relatedEntity_ClassName = value.TrimLength(1000);
			}
		}

		public virtual bool RelatedEntity_IsAggregateRoot { get; set; }

		private string пользовательское_Message;
		public virtual string Пользовательское_Message
		{
			get { return пользовательское_Message; }
			set
			{
				if (string.IsNullOrEmpty(value)) пользовательское_Message = value;
				else пользовательское_Message = value.TrimLength(1000);
			}
		}

		private string этапПроведения_Этап;
		public virtual string ЭтапПроведения_Этап
		{
			get { return этапПроведения_Этап; }
			set
			{
				if (string.IsNullOrEmpty(value)) этапПроведения_Этап = value;
				else этапПроведения_Этап = value.TrimLength(1000);
			}
		}

		private string этапПроведения_Место;
		public virtual string ЭтапПроведения_Место
		{
			get { return этапПроведения_Место; }
			set
			{
				if (string.IsNullOrEmpty(value)) этапПроведения_Место = value;
				else этапПроведения_Место = value.TrimLength(1000);
			}
		}

		/// <summary>
		/// This field starts as "" rather than null, but the setter still stores a null that is
		/// assigned later.
		/// </summary>
		private string этапПроведения_Информация = "";
		public virtual string ЭтапПроведения_Информация
		{
			get { return этапПроведения_Информация; }
			set
			{
				if (string.IsNullOrEmpty(value)) этапПроведения_Информация = value;
				else этапПроведения_Информация = value.TrimLength(2000);
			}
		}

		private string срокОтчетности_Message;
		public virtual string СрокОтчетности_Message
		{
			get { return срокОтчетности_Message; }
			set
			{
				if (string.IsNullOrEmpty(value)) срокОтчетности_Message = value;
				else срокОтчетности_Message = value.TrimLength(1000);
			}
		}

		public virtual ОтчетВУведомлениях? СрокОтчетности_ТипОтчета { get; set; }



		/// <summary>
		/// No rule is checked, so every instance reports Ok.
		/// </summary>
		public virtual Mirivex.Clr.Standard.ValidationResult Validate()
		{
			return Mirivex.Clr.Standard.ValidationResult.Ok;
		}

		/// <summary>
		/// Casts the result of the inherited CloneWithoutId to this type; the cast throws if that
		/// call returns another type.
		/// </summary>
		public virtual КэшУведомлений CreateCopy()
		{
			return (КэшУведомлений)CloneWithoutId();
		}
	}

	/// <summary>
	/// Lets HashSet or Dictionary group notifications by content rather than by entity identity.
	/// </summary>
	public class КэшУведомленийContentEqualityComparer: IEqualityComparer<КэшУведомлений>
	{
		public bool Equals(КэшУведомлений x, КэшУведомлений y)
		{
			return КэшУведомлений.ContentEqual(x, y);
		}

		public int GetHashCode(КэшУведомлений obj)
		{
			return КэшУведомлений.GetContentHashCode(obj);
		}
	}
}
