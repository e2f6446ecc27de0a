/*
 * Keeps two mutable lists, overpayments and overpayment refunds, behind settable properties. Items
 * are added one at a time, merged from another instance while skipping ones already present, or
 * copied into a new instance. HasValues reports whether either list holds anything.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты.Исполнение
{
	public class ПереплатаИВозвратПереплатыCollections : IEntity, IValidable, ICopyFactory<ПереплатаИВозвратПереплатыCollections>
	{
		private ICollection<ВозвратПереплаты> _возвратыПереплат = new List<ВозвратПереплаты>();

		private ICollection<Переплата> _переплаты = new List<Переплата>();

		public ICollection<ВозвратПереплаты> ВозвратыПереплат
		{
			get
			{
				return _возвратыПереплат;
			}
			set
			{
				_возвратыПереплат = value;
			}
		}

		public ICollection<Переплата> Переплаты
		{
			get
			{
				return _переплаты;
			}
			set
			{
				_переплаты = value;
			}
		}

		/// <summary>
		/// True when either list is non-empty.
		/// </summary>
		public bool HasValues
		{
			get
			{
				if (_возвратыПереплат.Count <= 0)
				{
					return _переплаты.Count > 0;
				}
				return true;
			}
		}

		public int Id { get; set; }

		public void AddВозвратПереплаты(ВозвратПереплаты возвратПереплаты)
		{
			_возвратыПереплат.Add(возвратПереплаты);
		}

		public void AddПереплата(Переплата переплата)
		{
			_переплаты.Add(переплата);
		}

		public void Clear()
		{
			_возвратыПереплат.Clear();
			_переплаты.Clear();
		}

		/// <summary>
		/// Presence is judged by the collection's Contains, so it rests on the items' Equals.
		/// Repeats inside other are skipped too, because each added item is seen by later checks.
		/// </summary>
		public void AddUniqueObjectsFrom(ПереплатаИВозвратПереплатыCollections other)
		{
			foreach (ВозвратПереплаты возвратыПереплат in other.ВозвратыПереплат)
			{
				if (!_возвратыПереплат.Contains(возвратыПереплат))
				{
					AddВозвратПереплаты(возвратыПереплат);
				}
			}
			foreach (Переплата переплата in other.Переплаты)
			{
				if (!_переплаты.Contains(переплата))
				{
					AddПереплата(переплата);
				}
			}
		}

		/// <summary>
		/// The copy gets new lists holding the same item objects; its Id stays 0.
		/// </summary>
		public ПереплатаИВозвратПереплатыCollections CreateCopy()
		{
			ПереплатаИВозвратПереплатыCollections переплатаИВозвратПереплатыCollections = new ПереплатаИВозвратПереплатыCollections();
			foreach (ВозвратПереплаты item in ВозвратыПереплат)
			{
				переплатаИВозвратПереплатыCollections.AddВозвратПереплаты(item);
			}
			foreach (Переплата item2 in Переплаты)
			{
				переплатаИВозвратПереплатыCollections.AddПереплата(item2);
			}
			return переплатаИВозвратПереплатыCollections;
		}

		public ValidationResult Validate()
		{
			return new ValidationResult();
		}

		public override string ToString()
		{
			return "Переплата/Возврат";
		}
	}
}
