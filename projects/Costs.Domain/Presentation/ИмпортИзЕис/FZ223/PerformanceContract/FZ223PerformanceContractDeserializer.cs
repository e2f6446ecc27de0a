/*
 * Deserializes an FZ-223 performance contract XML document into the generated class for its schema
 * version and wraps it in a version-specific result. The version numbers from Fz223DeserializeUtil
 * are mapped to one of three SchemeVersion values. That value picks the XmlSerializer type, and
 * the same value picks the result class and cast, so the two switches must stay in step.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Costs.Eis.Scheme.SchemeInterfaces223;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract {
	public class FZ223PerformanceContractDeserializer {
		public PerformanceContractDeserializationResult Deserialize(XDocument xdoc) {
			var версияСхемы = GetSchemeVersion(xdoc);
			var тип = GetTypeOfPerformanceContract(версияСхемы);

			var errs = 0;

			var events = new XmlDeserializationEvents {
				OnUnknownAttribute = (o, e) => errs++,
			};

			// The document is saved to a memory stream and rewound so the reader starts at
			// position zero. Without the Seek the reader would begin at the end of the stream and
			// find no content.
			using var dataStream = new MemoryStream();

			xdoc.Save(dataStream);
			dataStream.Seek(0, SeekOrigin.Begin);

			using var reader = XmlReader.Create(dataStream);
			var serializer = new XmlSerializer(тип);

			try {
				switch (версияСхемы) {
					case SchemeVersion.v7_5:
						return new PerformanceContract7DeserializationResult {
							UsedSchemeVersion = версияСхемы,
							performanceContract_7_5 = (Scheme.v7_5.performanceContract)serializer.Deserialize(reader, events)
						};

					case SchemeVersion.v8_3:
						return new PerformanceContract8DeserializationResult {
							UsedSchemeVersion = версияСхемы,
							performanceContract_8_3 = (Scheme.v8_3.performanceContract)serializer.Deserialize(reader, events)
						};

					case SchemeVersion.Current:
						return new PerformanceContractCurrentDeserializationResult {
							UsedSchemeVersion = версияСхемы,
							performanceContract_Current = (Eis.Scheme.Scheme223.Current.performanceContract)serializer.Deserialize(reader, events)
						};

					default:
						throw new NotImplementedException(версияСхемы.ToString());
				}
			}
			catch (Exception) {
				throw;
			}
		}

		private SchemeVersion GetSchemeVersion(XDocument xdoc) {
			var numbers = Fz223DeserializeUtil.GetSchemeVersion(xdoc);

			// Major 7 or lower maps to v7_5 and major 8 maps to v8_3. A missing version, or major
			// 9 and above, falls through to Current. For example, TFF-8.1 gives v8_3.
			if (numbers != null && numbers.Major <= 7) return SchemeVersion.v7_5;
			if (numbers != null && numbers.Major <= 8) return SchemeVersion.v8_3;

			return SchemeVersion.Current;
		}

		private Type GetTypeOfPerformanceContract(SchemeVersion ver) {
			switch (ver) {
				case SchemeVersion.v7_5: return typeof(Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5.performanceContract);
				case SchemeVersion.v8_3: return typeof(Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3.performanceContract);
				case SchemeVersion.Current: return typeof(Eis.Scheme.Scheme223.Current.performanceContract);

				default:
					throw new NotImplementedException(ver.ToString());
			}
		}
	}
}
