/*
 * Declares AddNewFrom, which works inside the caller's IUnitOfWork on ПлатежныеРеквизитыValue and
 * УниверсальныеПлатежныеРеквизитыВКонтракте items for one Заказчик.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Контракты;
using Mirivex.Domain;

namespace Costs.Server.BackendServices 
{
	public interface IПлатежныеРеквизитыЗаказчикаFillService
	{
		void AddNewFrom(IUnitOfWork uow, 
			IEnumerable<ПлатежныеРеквизитыValue> платежныеРеквизитыValues, 
			IEnumerable<УниверсальныеПлатежныеРеквизитыВКонтракте> универсальные, 
			Заказчик заказчик);
	}
}
