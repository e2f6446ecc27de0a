/*
 * Turns a statistic label into a JSON object and merges non-empty string properties into it,
 * returning the indented JSON text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Costs.Statistic.Статистика
{
	public static class StatisticCollectorHelpers
	{
		public static JObject ObjectifyLabel(string label)
		{
			if (label == null)
			{
				label = "";
			}
			JObject res = new JObject();
			// Only brace-wrapped text is parsed as JSON; anything else, including null, becomes
			// {"value": label}.
			if (label.StartsWith("{") && label.EndsWith("}"))
			{
				res = JObject.Parse(label);
			}
			else
			{
				res.Add("value", label);
			}
			return res;
		}

		public static string AddAdditionalInfoToLabel(string label, IDictionary<string, string> props)
		{
			JObject res = ObjectifyLabel(label);

			foreach (var prop in props)
			{
				AddToken(res, prop.Key, prop.Value);
			}

			return res.ToString();
		}

		private static void AddToken(JObject obj, string propName, string value)
		{
			// Null or empty values are skipped, so existing keys keep their values; otherwise the
			// key is replaced.
			if (string.IsNullOrEmpty(value) == false)
			{
				if (obj.GetValue(propName) != null)
				{
					obj.Remove(propName);
				}
				obj.Add(propName, value);
			}
		}
	}
}
