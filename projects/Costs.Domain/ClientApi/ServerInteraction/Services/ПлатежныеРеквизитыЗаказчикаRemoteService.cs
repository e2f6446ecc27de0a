/*
 * Binds EntityRemoteService to ПлатежныеРеквизитыЗаказчика under api/ПлатежныеРеквизитыЗаказчика;
 * every operation, including route handling, comes from the base class.
 */
using System.Net.Http;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Справочники;

namespace Costs.ClientApi.ServerInteraction.Services
{
    class ПлатежныеРеквизитыЗаказчикаRemoteService : EntityRemoteService<ПлатежныеРеквизитыЗаказчика>,
        IПлатежныеРеквизитыЗаказчикаService
    {
        public ПлатежныеРеквизитыЗаказчикаRemoteService(HttpClient client)
            : base(client, "api/ПлатежныеРеквизитыЗаказчика")
        {
        }
    }
}
