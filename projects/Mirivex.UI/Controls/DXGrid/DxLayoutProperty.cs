/*
 * Models one property element of an XML layout document: its name, isnull, iskey and value
 * attributes, its text, and nested property children, all of which XmlSerializer fills when
 * reading. IsNull and IsKey turn the string attributes into nullable booleans, and the lookup
 * helpers search the child list by name, one level down or along a dotted path.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Mirivex.Controls.DXGrid {
	[XmlRoot("property")]
	public class DxLayoutProperty {

		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("isnull")]
		public string IsNullString { get; set; }
		[XmlAttribute("iskey")]
		public string IsKeyString { get; set; }
		[XmlAttribute("value")]
		public string Value { get; set; }

		[XmlText]
		public string Text { get; set; }

		[XmlIgnore]
		public bool? IsNull {
			get {
				bool value;
				// Any text that bool.TryParse rejects, including a missing attribute, reads as
				// null rather than false.
				return bool.TryParse(IsNullString, out value) ? (bool?) value : null;
			}
			set => IsNullString = value.HasValue ? (value.Value ? "true" : "false") : null;
		}

		[XmlIgnore]
		public bool? IsKey {
			get {
				bool value;
				return bool.TryParse(IsKeyString, out value) ? (bool?) value : null;
			}
			set => IsKeyString = value.HasValue ? (value.Value ? "true" : "false") : null;
		}

		[XmlElement("property")]
		public List<DxLayoutProperty> DxLayoutPropertyList { get; set; } = new List<DxLayoutProperty>();

		public DxLayoutProperty GetInnerProperty(string propertyName) {
			// Returns the first child with that name, or null if there is none.
			return DxLayoutPropertyList.FirstOrDefault(c => c.Name == propertyName);
		}

		public DxLayoutProperty GetInnerPropertyPath(string propertyPath) {
			var properties = propertyPath.Split('.');
			var result = this;

			// Each segment searches the children of the previous result, so "A.B" finds child A
			// and then A's child B.
			foreach (var innerProperty in properties) {
				result = result.GetInnerProperty(innerProperty);
			}

			return result;
		}

		public bool HasInnerProperty(string propertyName) {
			return GetInnerProperty(propertyName) != null;
		}

		public bool HasInnerPropertyWithText(string propertyName, string text) {
			var innerProperty = GetInnerProperty(propertyName);
			return innerProperty != null && innerProperty.Text == text;
		}
		
	}
}
