/*
 * The source of a change, stored as a byte with explicit values. EisImport (1) is Obsolete but
 * keeps its number, and Other stands apart at 100, leaving 10 to 99 unused.
 */
using System;
using Mirivex.Clr.Standard;


namespace Costs.Domain.Закупки {
	public enum ModificationSource : byte 
	{
		Unknown = 0,
		[Obsolete]
		EisImport = 1,
		EisImportАвтозагрузка = 2,
		EisImportФормаЗагрузкиСписком = 3,
		EisImportФормаЗакупки = 4,
		ФормаЗакупки = 5, 
		ЗагрузкаПрямыхДоговоров = 6,
		ИмпортОплатИзExcel = 7,
		EisIntegration_MonitoringGZ = 8,
		EisIntegration_FillingApi = 9,
		Other = 100
	}
}
