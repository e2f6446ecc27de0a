/*
 * Lists EIS integration document kinds with explicit values 0 to 6, so reordering members leaves
 * their numbers unchanged.
 */
using Costs.ClientApi.Exceptions;
using Costs.ClientApi.ExternalServices.Services;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК;
using Mirivex.Domain;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public enum EisIntegrationDocType
	{
		Contract = 0,
		ContractCancel = 1,
		Notification = 2,
		NotificationDoc = 3,
		Protocol = 4,
		ContractProcedure = 5,
		ContractProcedureCancel = 6,
	}
}
