using System;
using System.Collections.Generic;
using System.IO;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;

namespace Costs.Domain.Импорт;

/// <summary>
/// Runs the import of a purchase from the printed 44-FZ contract form of the EIS: asks for the
/// file, reads the form, builds the draft against the full customer and supplier lists and hands
/// it to the editor. A form that cannot be turned into a purchase is reported by its message; a
/// cancelled file choice does nothing.
/// </summary>
public class ПечатнаяФормаЕис44ФзPdfImportOrchestrator
{
	private readonly Func<Stream> fileProvider;
	private readonly Func<Stream, ПечатнаяФормаЕис44ФзData> getЕис44ФзData;
	private readonly Func<IEnumerable<Заказчик>> getAllЗаказчиks;
	private readonly Func<IEnumerable<Поставщик>> getAllПоставщики;
	private readonly Func<СпособЗакупки> getСпособЗаупки;
	private readonly Action<Закупка> startEditЗакупка;
	private readonly Action<string> showErrorMessage;

	public ПечатнаяФормаЕис44ФзPdfImportOrchestrator(
		Func<Stream> fileProvider,
		Func<Stream, ПечатнаяФормаЕис44ФзData> getЕис44ФзData,
		Func<IEnumerable<Заказчик>> getAllЗаказчиks,
		Func<IEnumerable<Поставщик>> getAllПоставщики,
		Func<СпособЗакупки> getСпособЗаупки,
		Action<Закупка> startEditЗакупка,
		Action<string> showErrorMessage)
	{
		this.fileProvider = fileProvider;
		this.getЕис44ФзData = getЕис44ФзData;
		this.getAllЗаказчиks = getAllЗаказчиks;
		this.getAllПоставщики = getAllПоставщики;
		this.getСпособЗаупки = getСпособЗаупки;
		this.startEditЗакупка = startEditЗакупка;
		this.showErrorMessage = showErrorMessage;
	}

	public void Run()
	{
		Закупка черновик;
		using (var file = fileProvider())
		{
			if (file == null)
				return;

			try
			{
				var data = getЕис44ФзData(file);
				черновик = ПечатнаяФормаЕис44ФзPdfCreator.ToЧерновик(data, getAllЗаказчиks(), getAllПоставщики(), getСпособЗаупки());
			}
			catch (ПечатнаяФормаЕис44ФзPdfException e)
			{
				showErrorMessage(e.Message);
				return;
			}
		}

		startEditЗакупка(черновик);
	}
}
