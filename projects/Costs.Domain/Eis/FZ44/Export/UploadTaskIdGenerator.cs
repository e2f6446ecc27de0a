/*
 * Builds EIS upload task ids from a fixed prefix per document kind plus the entity id, so repeated
 * calls for the same entity give the same id. Each method taking an entity returns null when given
 * none.
 */
#nullable enable
using Costs.Domain;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;

namespace Costs.Eis.FZ44.Export
{
	public static class UploadTaskIdGenerator
	{
		public static string? GetПланГрафикTaskId([CanBeNull] ПланГрафикЗакупок? планГрафик)
		{
			if (планГрафик == null)
			{
				return null;
			}
			return $"planGrafik_{планГрафик.Id}";
		}

		[CanBeNull]
		public static string? GetИзвещениеDocumentTaskId([CanBeNull] Закупка? закупка)
		{
			if (закупка == null)
			{
				return null;
			}
			return $"zakupka_{закупка.Id}";
		}

		[CanBeNull]
		public static string? GetОтменаИзвещенияDocumentTaskId([CanBeNull] Закупка? закупка)
		{
			if (закупка == null)
			{
				return null;
			}
			return $"cancel_zakupka_{закупка.Id}";
		}

		[CanBeNull]
		public static string? GetКонтрактTaskId(Закупка? закупка)
		{
			if (закупка == null)
			{
				return null;
			}
			return $"contract_zakupka_{закупка.Id}";
		}

		public static string? GetОтчетОбИсполненииКонтрактаTaskId(Закупка? закупка)
		{
			if (закупка == null)
			{
				return null;
			}
			return $"contractProcedureReport_zakupka_{закупка.Id}";
		}

		/// <summary>
		/// Takes a plain id, so it always returns a string; for example, 42 gives
		/// contractProcedure_zakupka_42.
		/// </summary>
		public static string? GetИсполнениеКонтрактаTaskId(int закупкаId)
		{
			return $"contractProcedure_zakupka_{закупкаId}";
		}
	}
}
