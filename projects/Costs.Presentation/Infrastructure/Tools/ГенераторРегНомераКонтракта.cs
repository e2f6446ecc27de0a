/*
 * Builds a contract registration number from the module's template and advances the counter only
 * when that number is actually used. Generate reloads the counter through loadНомерГенерации. It
 * then fills {N} with the next number padded to three digits and fills {MM}, {YYYY} and {YY} from
 * dateTimeSource. FixGenerated regenerates the number and increments the counter if the saved
 * number matches. It then persists the counter through updateНомерГенерации.
 */
using System;
using System.Linq;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Mirivex.Clr;

namespace Costs.Infrastructure.Tools
{
	public class ГенераторРегНомераКонтракта
	{
		private readonly IModuleSettings moduleSettings;
		private readonly IDateTimeSource dateTimeSource;
		private readonly Action<IKeyValueStorage> updateНомерГенерации;
		private readonly Action<IKeyValueStorage> loadНомерГенерации;
		private readonly IKeyValueStorage keyValueStorage;

		public ГенераторРегНомераКонтракта(IModuleSettings moduleSettings, IDateTimeSource dateTimeSource, Action<IKeyValueStorage> updateНомерГенерации, Action<IKeyValueStorage> loadНомерГенерации, IKeyValueStorage keyValueStorage)
		{
			this.moduleSettings = moduleSettings;
			this.dateTimeSource = dateTimeSource;
			this.updateНомерГенерации = updateНомерГенерации;
			this.keyValueStorage = keyValueStorage;
			this.loadНомерГенерации = loadНомерГенерации;
		}

		public string Generate()
		{
			loadНомерГенерации?.Invoke(keyValueStorage);
			var result = moduleSettings.ШаблонГенерации ?? "";
			const int N = 3;
			if (result.Contains("{N}"))
			{
				var n = moduleSettings.СледующийНомерГенерации;
				// A counter of 7 becomes "007"; D3 only pads, so 1234 stays "1234".
				result = result.Replace("{N}", n.ToString($"D{N}"));
			}
			if (result.Contains("{MM}"))
			{
				result = result.Replace("{MM}", dateTimeSource.GetDateTime().Month.ToString("D2"));
			}
			if (result.Contains("{YYYY}"))
			{
				result = result.Replace("{YYYY}", dateTimeSource.GetDateTime().Year.ToString("D4"));
			}
			if (result.Contains("{YY}"))
			{
				result = result.Replace("{YY}", (dateTimeSource.GetDateTime().Year % 100).ToString("D2"));
			}
			return result;
		}

		public void FixGenerated(string номерДоговора)
		{
			// A number the user edited no longer matches the template output, so the counter is
			// not incremented but is still saved.
			if (Generate() == номерДоговора)
			{
				moduleSettings.СледующийНомерГенерации++;
			}
			updateНомерГенерации?.Invoke(keyValueStorage);
		}
	}
}
