/*
 * Reads the schema version from the root element's attribute values. The first value that matches
 * the TFF pattern gives the result: a value containing "TFF-8.3" yields Major 8 and Minor 3. If no
 * value matches, the method returns null.
 */
using System.Text.RegularExpressions;
using System.Xml.Linq;
using JetBrains.Annotations;

namespace Costs.Presentation.ИмпортИзЕис.FZ223 {
	internal static class Fz223DeserializeUtil {
		[CanBeNull]
		public static SchemeVersionNumbers GetSchemeVersion(XDocument xdoc) {
			foreach (var attr in xdoc.Root.Attributes()) {
				var m = Regex.Match(attr.Value, @"https?://zakupki.gov.ru/223/integration/schema/TFF-(?<major>\d+)\.(?<minor>\d+)");
				if (m.Success) {
					var major = int.Parse(m.Groups["major"].Value);
					var minor = int.Parse(m.Groups["minor"].Value);
					return new SchemeVersionNumbers { Major = major, Minor = minor };
				}
			}

			return null;
		}

		public class SchemeVersionNumbers {
			public int Minor;
			public int Major;
		}
	}
}
