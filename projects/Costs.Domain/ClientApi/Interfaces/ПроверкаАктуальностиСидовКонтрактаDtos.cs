/*
 * Types used to compare ids held locally (ЭЭ) with those held in ЕИС for a contract's deliveries,
 * specifications and execution stages. The Args classes take the local items and the contract
 * registry number. The result classes sort the items into those missing on one side, those missing
 * on the other, and matched pairs. ПолностьюСовпадают turns that split into a yes/no, and an error
 * text forces it to false.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;

namespace Costs.ClientApi.Interfaces
{
	/// <summary>
	/// Holds the same item from both sides, the local copy in ЭЭ and the registry copy in ЕИС.
	/// </summary>
	public class Pair<T>
	{ 
		public T ЭЭ { get; set; }
		public T ЕИС { get; set; }
	}

	public class ДокументОПоставкеPair: Pair<ДокументОПоставке>
	{ }

	public class СпецификацияКонтрактаPair : Pair<СпецификацияКонтракта>
	{ }

	public class ПроверкаАктуальностиСидовИсполненийКонтрактаArgs
	{
		public IList<ДокументОПоставке> Поставки { get; set; }
		public string ContractRegnum { get; set; }
	}

	public class ПроверкаАктуальностиСидовСпецификацийКонтрактаArgs
	{
		public IList<СпецификацияКонтракта> Спецификации { get; set; }
		public string ContractRegnum { get; set; }
	}

	public class ПроверкаАктуальностиСидовЭтаповИсполненияArgs
	{
		public string РеестровыйНомерКонтракта { get; set; }
		public IEnumerable<ЭтапИсполненияВКонтракте> ЭтапыИсполнения { get; set; }
	}

	public class РезультатПроверкиСидовИсполнений
	{
		public string Error { get; set; }

		/// <summary>
		/// Starts all three lists empty, so ПолностьюСовпадают works without any setup and is true
		/// for a new result.
		/// </summary>
		public РезультатПроверкиСидовИсполнений()
		{
			НетВЕИС = new List<ДокументОПоставке>();
			НетВЭЭ = new List<ДокументОПоставке>();
			Совпадают = new List<ДокументОПоставкеPair>();
		}

		public List<ДокументОПоставке> НетВЭЭ { get; set; }

		public List<ДокументОПоставке> НетВЕИС { get; set; }

		public List<ДокументОПоставкеPair> Совпадают { get; set; }

		/// <summary>
		/// Error wins: any non-empty text gives false. Otherwise matched pairs are ignored and only
		/// the two missing lists count, e.g. 0 and 0 gives true and 1 and 0 gives false.
		/// </summary>
		public bool ПолностьюСовпадают
		{
			get
			{
				if (!string.IsNullOrEmpty(Error))
				{
					return false;
				}
				return НетВЭЭ.Count == 0 && НетВЕИС.Count == 0;
			}
		}
	}

	/// <summary>
	/// Has no constructor, so the lists start null and must be assigned before ПолностьюСовпадают
	/// is read without an error.
	/// </summary>
	public class РезультатПроверкиСидовСпецификаций
	{
		public string Error { get; set; }

		public List<СпецификацияКонтракта> НетВЭЭ { get; set; }

		public List<СпецификацияКонтракта> НетВЕИС { get; set; }

		public List<СпецификацияКонтрактаPair> Совпадают { get; set; }

		public bool ПолностьюСовпадают
		{
			get
			{
				//даже если спецификаций нет - то признак полного совпадения будет выполнятся = нет ошибок == true. А дальше ты проверяешь, что эта проверка - проверка для строки обязательная, в зависимости от типа закупки и только тогда разрешаешь сохранение.
				if (!string.IsNullOrEmpty(Error))
				{
					return false;
				}
				// Having no specifications on either side gives true.
				return НетВЭЭ.Count == 0 && НетВЕИС.Count == 0;
			}
		}

		public bool HasError()
		{
			return !string.IsNullOrEmpty(Error);
		}
	}

	/// <summary>
	/// Stage check result: an exception if one was raised, the freshness flag and the current
	/// stages.
	/// </summary>
	public class РезультатПроверкиСидовЭтаповИсполнения
	{
		public Exception Exception { get; set; }

		public bool Актуальны { get; set; }

		public IEnumerable<ЭтапИсполненияВКонтракте> АктуальныеЭтапыИсполнения { get; set; }
	}
}
