/*
 * Deserializes a 223-FZ contract cancellation document into a result object whose concrete class
 * depends on the scheme version. The version reported by Fz223DeserializeUtil selects one of three
 * scheme types. The document is written to memory, read back through XmlSerializer for that type,
 * and wrapped in the matching ContractCancellation*DeserializationResult, which is returned as a
 * PerformanceContractDeserializationResult. Unlike contracts, no namespace correction is applied
 * before reading.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Costs.Eis.Scheme.Scheme223.Current;
using Costs.Eis.Scheme.SchemeInterfaces223;
using v7 = Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5;
using v8 = Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.ContractCancellation
{
    public class FZ223ContractCancellationDeserializer
    {
        public PerformanceContractDeserializationResult Deserialize(XDocument xdoc)
        {
            var schemeVersion = GetSchemeVersion(xdoc);
            // The serializer type and the result class are both keyed on the same version, which
            // keeps the cast in InternalDeserialize consistent with the serializer type.
            var contractCancellationType = GetTypeOfContractCancellation(schemeVersion);
            return InternalDeserialize(schemeVersion, xdoc, contractCancellationType);
        }

        private PerformanceContractDeserializationResult InternalDeserialize(SchemeVersion schemeVersion, XDocument xdoc,
            Type type)
        {
            XmlDeserializationEvents events = new XmlDeserializationEvents();
            int errs = 0;
            events.OnUnknownAttribute += (object o, XmlAttributeEventArgs e) => errs++;

            using (var ms = new MemoryStream())
            {
                xdoc.Save(ms);
                // Rewinding after Save is needed; otherwise the reader starts at the end of the
                // stream.
                ms.Seek(0, SeekOrigin.Begin);
                using (var reader = XmlReader.Create(ms))
                {
                    var xs = new XmlSerializer(type);
                    try
                    {
                        // Each branch casts to the class that GetTypeOfContractCancellation
                        // returns for the same version. Changing one mapping without the other
                        // makes the cast throw InvalidCastException.
                        switch (schemeVersion)
                        {
                            case SchemeVersion.v7_5:
                                return new ContractCancellation7DeserializationResult
                                {
                                    UsedSchemeVersion = schemeVersion,
                                    contractCancellation_7_5 = (v7.contractCancellation)xs.Deserialize(reader, events)
                                };
                            case SchemeVersion.v8_3:
                                return new ContractCancellation8DeserializationResult
                                {
                                    UsedSchemeVersion = schemeVersion,
                                    contractCancellation_8_3 = (v8.contractCancellation)xs.Deserialize(reader, events)
                                };
                            case SchemeVersion.Current:
                                return new ContractCancellationDeserializationResult
                                {
                                    UsedSchemeVersion = schemeVersion,
                                    contractCancellation_Current =
                                        (contractCancellation)xs.Deserialize(reader, events)
                                };
                            default:
                                // From Deserialize this branch is not reached, because
                                // GetTypeOfContractCancellation already throws for such values.
                                throw new NotImplementedException(schemeVersion.ToString());
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
        }

        private SchemeVersion GetSchemeVersion(XDocument xdoc)
        {
            var v = Fz223DeserializeUtil.GetSchemeVersion(xdoc);
            // Versions are matched by range rather than by exact major: major 5 or 7 gives v7_5, 8
            // gives v8_3, and 9 or a null version gives Current. The 7 check must come first,
            // since every major up to 7 also passes the 8 check.
            if (v != null && v.Major <= 7)
            {
                return SchemeVersion.v7_5;
            }
            if (v != null && v.Major <= 8)
            {
                return SchemeVersion.v8_3;
            }

            return SchemeVersion.Current;
        }

        private Type GetTypeOfContractCancellation(SchemeVersion ver)
        {
            switch (ver)
            {
                case SchemeVersion.v7_5:
                    return typeof(Costs.Presentation.ИмпортИзЕис.FZ223.Scheme.v7_5.contractCancellation);
                case SchemeVersion.v8_3:
                    return typeof(Presentation.ИмпортИзЕис.FZ223.Scheme.v8_3.contractCancellation);
                case SchemeVersion.Current:
                    return typeof(Costs.Eis.Scheme.Scheme223.Current.contractCancellation);
                default:
                    // Any other SchemeVersion value is rejected, with its name as the exception
                    // message.
                    throw new NotImplementedException(ver.ToString());
            }
        }
    }
}
