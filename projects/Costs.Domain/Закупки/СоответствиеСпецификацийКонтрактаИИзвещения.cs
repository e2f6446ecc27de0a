namespace Costs.Domain.Закупки
{
	using Costs.Decree.Dictionary;
	using Mirivex.Clr;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Два экземпляра спецификаций из разных источников из за различных архитектурных решений
	/// не обладают общими полями, которые можно было бы использовать для прямого сопоставления экземпляров.
	/// Здесь делается возможное сопоставление, если два эти спецификации совпадают по каким-то общим
	/// полям(которые не описаны в проекте, но имеют с обеих сторон аналоги), безусловно.
	/// </summary>

	public class СоответствиеСпецификацийКонтрактаИИзвещения
	{
		public Costs.Domain.Контракты.СпецификацияКонтракта? СпецификацияКонтракта { get; set; }

		/// <summary>
		/// False when the list is null, empty or holds several candidates.
		/// </summary>
		public bool ЕдинственноеСоответствие => ПредполагаемыеСпецификацияЗакупки?.Count == 1;

		public List<Costs.Domain.Закупки.СпецификацияЗакупки>? ПредполагаемыеСпецификацияЗакупки { get; set; } = new();

		/// <summary>
		/// Shows the candidate count. Gives null when the list is null.
		/// </summary>
		public override string? ToString() => ПредполагаемыеСпецификацияЗакупки?.Count.ToString();

		/// <summary>
		/// Попытаться сопоставить спецификацию контракта спецификации из закупки
		/// </summary>
		/// <param name="спецификацииИзвещения">список спецификаций из закупки/извещения</param>
		/// <param name="спецификацияКонтракта">спецификация из контракта</param>
		/// <param name="getОкпдByКтру">получение кода ОКПД2 по коду КТРУ</param>
		/// <returns>все возножные сопоставления, если сопоставление одно однозначно</returns>
		public static СоответствиеСпецификацийКонтрактаИИзвещения НайтиСоответствие(
			ICollection<СпецификацияЗакупки>? спецификацииИзвещения, 
			Контракты.СпецификацияКонтракта? спецификацияКонтракта,
			Func<string, string?> getОкпдByКтру)
		{
			// With no tender items or no contract item, the result keeps an empty candidate list.
			var result = new СоответствиеСпецификацийКонтрактаИИзвещения { СпецификацияКонтракта = спецификацияКонтракта };

			if (спецификацииИзвещения == null || !спецификацииИзвещения.Any() || спецификацияКонтракта == null)
				return result;

			// The HasValue guard stops a null PurchaseObjectSid from matching tender items whose
			// SID is also null.
			var совпадающие = спецификацииИзвещения
				.Where(x => спецификацияКонтракта.PurchaseObjectSid.HasValue && спецификацияКонтракта.PurchaseObjectSid == x.SID)
				.ToList();

			// A SID match is accepted only when it is unique. Several SID hits fall through to
			// matching by code.
			if (совпадающие.Count == 1)
			{
				result.ПредполагаемыеСпецификацияЗакупки = совпадающие;
				return result;
			}

			string? ОкпдСпецификации(СпецификацияЗакупки x)
			{
				if (x.ИспользуетсяОКПД2)
					return x.ОКПД;

				if (x.ИспользуетсяКТРУ)
					return getОкпдByКтру(x.КТРУ);

				return null;
			}

			// Tender items whose resolved code is the medicine code match any contract item,
			// whatever its own code.
			совпадающие = спецификацииИзвещения
				.Where(x => 
					спецификацияКонтракта.ИспользуетсяКТРУ && x.КТРУ == спецификацияКонтракта.КТРУ ||
					спецификацияКонтракта.ИспользуетсяОКПД2 && x.ОКПД == спецификацияКонтракта.ОКПД || 
					ОкпдСпецификации(x) == Окпд2илиКтруFormat.КодЛекарства
				)
				.ToList();

			// отсекаем те цены, по которым совпали количества
			var совпадающиеКолличество = совпадающие
				.Where(x => x.Количество == спецификацияКонтракта.Количество)
				.ToList();
			// Each narrowing step is applied only if it leaves something, so the filters never
			// empty the list.
			if (совпадающиеКолличество.Any()) совпадающие = совпадающиеКолличество;

			// отсекаем те по которым совпало описание
			if (совпадающие.Count > 1)
			{
				var совпадающиеОписание = совпадающие
					.Where(x => x.Описание == спецификацияКонтракта.Описание)
					.ToList();
				if (совпадающиеОписание.Any()) совпадающие = совпадающиеОписание;
			}

			// With nothing matched, every tender item becomes a candidate. With a single tender
			// item, that makes the match unique.
			if (совпадающие.Count == 0)
				совпадающие.AddRange(спецификацииИзвещения);

			result.ПредполагаемыеСпецификацияЗакупки = совпадающие;
			return result;
		}
	}
}
