using System;
using System.Collections.Generic;
using System.Linq;

using Costs.Domain.Interfaces;
using Mirivex.Clr;

namespace Costs.Presentation
{
	/// <summary>
	/// Кэшированный сервис для статьи, обеспечивает быстрый доступ к часто используемым данным
	/// </summary>
	public class СтатьяCachedService
	{
		private readonly IСтатьяService		_статьяService;
		private readonly TimeSpan			_retentionPeriod;
		private readonly IDateTimeSource	_dateTimeSource;

		/// <summary>
		/// Stays null until the first lookup, which forces the first load.
		/// </summary>
		private Dictionary<string, string>	_описания;
		private DateTime					_retentionTime = DateTime.MinValue;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="статьяService">Сервис для статьи</param>
		/// <param name="retentionPeriod">Период времени, в течение которого данные в кэше будут актуальными</param>
		/// <param name="dateTimeSource">Источник временных данных</param>
		public СтатьяCachedService(IСтатьяService статьяService, TimeSpan retentionPeriod, IDateTimeSource dateTimeSource)
		{
			_статьяService = статьяService;
			_retentionPeriod = retentionPeriod;
			_dateTimeSource = dateTimeSource;
		}

		/// <summary>
		/// Возвращает описание по коду статьи
		/// </summary>
		/// <param name="кодСтатьи">Код статьи</param>
		/// <returns>Описание статьи</returns>
		public string GetОписание(string кодСтатьи)
		{
			// May reload every description from the service before the lookup, so a call can be
			// slow once the period has run out.
			RefreshData();
			string описание;
			// Returns null when the code is unknown or when its entry had an empty code or
			// description.
			return _описания.TryGetValue(кодСтатьи, out описание) ? описание : null;
		}

		#region Вспомогательные методы

		private void RefreshData()
		{
			// Reloads when nothing is loaded yet or the expiry time has been reached; with a zero
			// period, every call reloads.
			if(_описания != null && _retentionTime > _dateTimeSource.GetDateTime()) return;

			// Entries with an empty code or description are skipped; duplicate codes make
			// ToDictionary throw.
			_описания = _статьяService.GetAll()
				.Where(x => !string.IsNullOrEmpty(x.Код) && !string.IsNullOrEmpty(x.Описание))
				.ToDictionary(x => x.Код, x => x.Описание);

			// Expiry is counted from the end of the load, e.g. a load at 10:00 with a 5-minute
			// period stays valid until 10:05.
			_retentionTime = _dateTimeSource.GetDateTime().Add(_retentionPeriod);
		}

		#endregion
	}
}
