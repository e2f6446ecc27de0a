/*
 * Composite national-regime strategy. It tries the given strategies in order and applies the first
 * one whose CanApplyTo returns true. When none accepts, DefaultВыборНацРежимаStrategy.ApplyTo runs
 * without its own CanApplyTo check.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Interfaces;
using Costs.Server.Core.BackendServices.ДоляРосТоваров.Db;

namespace Costs.Server.Services
{
	internal class ВыборНацРежимаFallbackStrategy : IВыборНацРежимаStrategy
	{
		private readonly IВыборНацРежимаStrategy[] _strategies;

		private readonly DefaultВыборНацРежимаStrategy _fallbackStrategy = new DefaultВыборНацРежимаStrategy();

		public ВыборНацРежимаFallbackStrategy(params IВыборНацРежимаStrategy[] strategies)
		{
			_strategies = strategies;
		}

		/// <summary>
		/// Returns true for any input, because ApplyTo always has the default strategy to fall back
		/// on.
		/// </summary>
		public bool CanApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult)
		{
			return true;
		}

		public void ApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult)
		{
			foreach (var _strategy in _strategies)
			{
				if (_strategy.CanApplyTo(доляРосТоваровСпецификацияRow, запретыИОграниченияResult))
				{
					_strategy.ApplyTo(доляРосТоваровСпецификацияRow, запретыИОграниченияResult);
					// Only the first matching strategy runs, so the order of the constructor
					// arguments sets priority.
					return;
				}
			}

			_fallbackStrategy.ApplyTo(доляРосТоваровСпецификацияRow, запретыИОграниченияResult);
		}
	}
}
