/*
 * Turns an imported 223-FZ contract XML document into a ContractDeserializationResult. Deserialize
 * first maps the version reported by Fz223DeserializeUtil to a SchemeVersion. For 8.3 documents
 * whose root has no default namespace, it then rewrites the text to declare one and reparses it.
 * The serializer type is chosen from the root element name of the uncorrected document. The XML is
 * read back through XmlSerializer, and the contractData found under body.item is returned together
 * with the version used.
 */
using Costs.Eis.Scheme.Scheme223.Current;
using Costs.Eis.Scheme.SchemeInterfaces223;
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using v7 = Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5;
using v8 = Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Contract
{
	public class FZ223ContractDeserializer
    {
		public ContractDeserializationResult Deserialize(XDocument xdoc)
		{
			var schemeVersion = GetSchemeVersion(xdoc);
			var correctedXdoc = CorrectXml(schemeVersion, xdoc);
			var contractType = GetTypeOfContract(xdoc);
			return (dynamic) InternalDeserialize(schemeVersion, correctedXdoc, contractType);
		}

		private XDocument CorrectXml(SchemeVersion ver, XDocument xdoc)
		{
			XNamespace ns = xdoc.Root.GetDefaultNamespace();
			// Only 8.3 documents without a default namespace are rewritten; every other document
			// is returned as the same instance.
			if (ver == SchemeVersion.v8_3 && string.IsNullOrEmpty(ns.NamespaceName))
			{
				var aa = "<ns2:contract ";
				var rr = aa + " xmlns=\"http://zakupki.gov.ru/223fz/types/1\" ";
				// This is a plain text replacement on the serialized document. If "<ns2:contract "
				// does not occur, ReplaceFirst returns the text unchanged and it is simply
				// reparsed.
				var fixedText = ReplaceFirst(xdoc.ToString(), aa, rr);
				return XDocument.Parse(fixedText);
			}
			return xdoc;
		}

		public string ReplaceFirst(string text, string search, string replace)
		{
			// Example: text "ab<x>cd", search "<x>", replace "<y>" gives pos 2 and "ab" + "<y>" +
			// "cd" = "ab<y>cd"; only the first match is replaced.
			var pos = text.IndexOf(search);
			if (pos < 0)
			{
				return text;
			}
			return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
		}

		private SchemeVersion GetSchemeVersion(XDocument xdoc)
		{
			var v = Fz223DeserializeUtil.GetSchemeVersion(xdoc);
			if (v != null)
			{
				// Only majors 7 and 8 map to the older schemes; a null version or any other major,
				// such as 6 or 9, falls back to Current.
				switch (v.Major)
				{
					case 7:
						return SchemeVersion.v7_5;
					case 8:
						return SchemeVersion.v8_3;
				}
			}
			return SchemeVersion.Current;
        }

        private Type GetTypeOfContract(SchemeVersion ver)
        {
			switch (ver)
            {
				case SchemeVersion.v7_5:
					return typeof(v7.contract);
				case SchemeVersion.v8_3:
					return typeof(v8.contract);
				default:
					return typeof(Costs.Eis.Scheme.Scheme223.Current.contract);
            }
		}

		private Type GetTypeOfContract(XDocument xdoc)
		{
			if (xdoc.Root.Name.LocalName == "contractCutted")
			{
				return typeof(contractCutted);
			}
			return typeof(contract);
		}

		private ContractDeserializationResult InternalDeserialize(SchemeVersion schemeVersion, XDocument xdoc, Type type)
		{
			XmlDeserializationEvents events = new XmlDeserializationEvents();
			int errs = 0;
			events.OnUnknownAttribute += (object o, XmlAttributeEventArgs e) => errs++;

			using (var ms = new MemoryStream())
			{
				// Rewinding to position 0 after Save lets the XmlReader read the document from its
				// start.
				xdoc.Save(ms);
				ms.Seek(0, SeekOrigin.Begin);
				using (var reader = XmlReader.Create(ms))
				{
					var xs = new XmlSerializer(type);
					try
					{
						var rrr = xs.Deserialize(reader, events);

						// The deserialized object is navigated through dynamic, so a type without
						// body.item.contractData fails at run time rather than at compile time.
						return new ContractDeserializationResult
						{
							UsedSchemeVersion = schemeVersion,
							contract = ((dynamic)rrr).body.item.contractData
						};
					}
					catch (Exception)
					{
						throw;
					}
				}
			}
		}
	}
}
