/*
 * Variant of the EIS purchase loader whose 223 documents come from a service that can be handed
 * custom supplier and execution XML documents. It gives that service to the base constructor as
 * the 223 source and keeps its own reference so it can configure it. Both With methods forward to
 * the service and return this for chaining.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;
using Costs.Infrastructure.Настройки;
using Costs.Server.ExternalServices;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис;

public class ЗакупкаEisLoadServiceWithCustomXmls : ЗакупкаEisLoadService
{
	private readonly IЗагрузкаCustomДокументов223ExternalService загрузкаДокументов223ExternalService;

	public ЗакупкаEisLoadServiceWithCustomXmls(IUnitOfWorkFactory uowFactory, Costs.Domain.IЗаказчикRepository заказчикRepository, IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузкаИзвещенийИКонтрактов44ExternalService, 
		IЗагрузкаCustomДокументов223ExternalService загрузкаДокументов223ExternalService, IModuleSettings moduleSettings, Costs.Domain.IСпособЗакупкиService способЗакупкиService, ILog log, OkeiService okeiService, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, СтраныService страныService)
		: base(uowFactory, заказчикRepository, загрузкаИзвещенийИКонтрактов44ExternalService, загрузкаДокументов223ExternalService, moduleSettings, способЗакупкиService, log, okeiService, оргПравоваяФормаService, страныService)
	{
		// This is the same instance the base class built its 223 loader with, so settings made
		// through it go to that loader's service.
		this.загрузкаДокументов223ExternalService = загрузкаДокументов223ExternalService;
	}

	public ЗакупкаEisLoadServiceWithCustomXmls WithCustomПоставщик223(XDocument поставщик223)
	{
		// Forwards the document and returns this, so calls can chain before GetЗакупкиИзЕис.
		загрузкаДокументов223ExternalService.WithCustomПоставщик223(поставщик223);
		return this;
	}

	public ЗакупкаEisLoadServiceWithCustomXmls WithCustomИсполнения223(List<XDocument> исполнения223)
	{
		// Forwards the list as given to the same service.
		загрузкаДокументов223ExternalService.WithCustomИсполнения223(исполнения223);
		return this;
	}
}
