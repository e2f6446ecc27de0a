/*
 * Maps License to and from a single license XML element, which serves as the signed payload of a
 * key. ToXml writes most fields as attributes of the root and the name as a child element,
 * skipping optional values that are null or empty. ToLicenseInfo reads them back with XPath,
 * requires id, expiration, type and name, and supplies defaults for the rest. Attribute names and
 * formats must stay in step between the two methods, or a document written by one will not parse
 * in the other.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Costs.Licensing
{
    public class LicenseInfoToXmlConverter
    {
        public XmlDocument ToXml(License license)
        {
            // Name is the only field checked before writing; the reader likewise rejects a
            // document that has no name text.
            if (string.IsNullOrEmpty(license.Name))
                throw new ArgumentException("Name must be not null and not empty");

            var doc = new XmlDocument();
            var root = doc.CreateElement("license");

            doc.AppendChild(root);

            var idAttribute = doc.CreateAttribute("id");
            root.Attributes.Append(idAttribute);
            idAttribute.Value = license.UserId.ToString();

            var expirationAttr = doc.CreateAttribute("expiration");
            root.Attributes.Append(expirationAttr);
            // Seven fractional digits give the exact layout ToLicenseInfo parses with ParseExact,
            // and the invariant culture keeps the separators fixed on any machine locale.
            expirationAttr.Value = license.RunExpirationDate.ToString("yyyy-MM-ddTHH:mm:ss.fffffff", CultureInfo.InvariantCulture);

            // Written only when set, yet the reader substitutes a fixed default date when it is
            // absent, so a missing value reads back as that date rather than null.
            if (license.UpdateExpirationDate.HasValue)
            {
                var updateExpirationDateAttr = doc.CreateAttribute("updateExpirationDate");
                root.Attributes.Append(updateExpirationDateAttr);
                // Only the date part is kept, so any time of day is lost in the round trip.
                updateExpirationDateAttr.Value =
                    license.UpdateExpirationDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            var licenseType = doc.CreateAttribute("type");
            root.Attributes.Append(licenseType);
            // Enums are stored by member name, so renaming a LicenseType or DemoLicenseType member
            // makes Enum.Parse fail on documents that use the old name.
            licenseType.Value = license.LicenseType.ToString();

            var demoLicenseType = doc.CreateAttribute("demoLicenseType");
            root.Attributes.Append(demoLicenseType);
            demoLicenseType.Value = license.DemoLicenseType.ToString();

            var exportingAttr = doc.CreateAttribute("exportingAllowed");
            root.Attributes.Append(exportingAttr);
            // bool.ToString gives "True" or "False", which Convert.ToBoolean accepts
            // case-insensitively when reading.
            exportingAttr.Value = license.ExplicitSpecifiedEISExportingPermission.ToString();

            var exportReportAttr = doc.CreateAttribute("exportReportAllowed");
            root.Attributes.Append(exportReportAttr);
            exportReportAttr.Value = license.ЭкспортОтчетовРазрешен.ToString();

            if (license.MaxWorkPlaces.HasValue)
            {
                var maxWorkPlacesAttribute = doc.CreateAttribute("maxWorkPlaces");
                root.Attributes.Append(maxWorkPlacesAttribute);
                maxWorkPlacesAttribute.Value = license.MaxWorkPlaces.ToString();
            }

            // Written only when set; an absent attribute reads back as null, which is distinct
            // from the explicit All value.
            if (license.Zakon.HasValue)
            {
                var zakonAttribute = doc.CreateAttribute("zakon");
                root.Attributes.Append(zakonAttribute);
                zakonAttribute.Value = license.Zakon.Value.ToString();
            }

            // Omitted when null, and the reader then leaves MaxOrganzations null.
            if (license.MaxOrganzations.HasValue)
            {
                var maxWorkPlacesAttribute = doc.CreateAttribute("maxOrganzations");
                root.Attributes.Append(maxWorkPlacesAttribute);
                maxWorkPlacesAttribute.Value = license.MaxOrganzations.ToString();
            }

            // An empty string is treated like null and omitted, so an empty ИНН reads back as
            // null.
            if (!string.IsNullOrEmpty(license.ИНН))
            {
                var innAttribute = doc.CreateAttribute("inn");
                root.Attributes.Append(innAttribute);
                innAttribute.Value = license.ИНН;
            }

            if (!string.IsNullOrEmpty(license.КПП))
            {
                var innAttribute = doc.CreateAttribute("kpp");
                root.Attributes.Append(innAttribute);
                innAttribute.Value = license.КПП;
            }

            // Name is the only child element; every other field is an attribute of the root.
            var name = doc.CreateElement("name");
            root.AppendChild(name);
            name.InnerText = license.Name;

            // The restriction flag and the block date below are written unconditionally, even when
            // the restriction is off.
            var enableLimitationByCustomersAttribute = doc.CreateAttribute("limitByCustomersEnabled");
            root.Attributes.Append(enableLimitationByCustomersAttribute);
            enableLimitationByCustomersAttribute.Value =
                license.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled.ToString();

            var dateBlockByCustomersLimitationViolation = doc.CreateAttribute("limitByCustomersBlockDate");
            root.Attributes.Append(dateBlockByCustomersLimitationViolation);
            // Uses the same seven-digit layout as expiration, though the reader also accepts a
            // plain yyyy-MM-dd value for this attribute.
            dateBlockByCustomersLimitationViolation.Value = license.ДатаБлокировкиВСлучаеНарушенияОграниченияПоРазрешеннымЗаказчикам.ToString("yyyy-MM-ddTHH:mm:ss.fffffff", CultureInfo.InvariantCulture);

            // An empty or null list is omitted, and the reader then leaves the list null. A
            // non-empty list is stored as newline-separated "inn kpp" rows.
            if (license.СписокРазрешенныхЗаказчиков != null && license.СписокРазрешенныхЗаказчиков.Count != 0)
            {
                var allowedCustomersAttribute = doc.CreateAttribute("limitByCustomersCustomersString");
                root.Attributes.Append(allowedCustomersAttribute);
                allowedCustomersAttribute.Value = license.СписокРазрешенныхЗаказчиков.ToInnKppPairsString();
            }
            return doc;

        }
        public License ToLicenseInfo(XmlDocument doc)
        {
            var license = new License();
            var idNode = doc.SelectSingleNode("/license/@id");
            // A missing id, expiration, type or name throws ArgumentException, while a malformed
            // value in them throws from Guid, ParseExact or Enum.Parse instead.
            if (idNode == null)
                throw new ArgumentException("Id==null");
            license.UserId = new Guid(idNode.Value);

            var dateNode = doc.SelectSingleNode("/license/@expiration");
            if (dateNode == null)
                throw new ArgumentException("date==null");
            // Any layout other than exactly seven fractional digits throws FormatException.
            license.RunExpirationDate = DateTime.ParseExact(dateNode.Value, "yyyy-MM-ddTHH:mm:ss.fffffff", CultureInfo.InvariantCulture);

            var licenseTypeNode = doc.SelectSingleNode("/license/@type");
            if (licenseTypeNode == null)
                throw new ArgumentException("licenseType==null");

            license.LicenseType = (LicenseType)Enum.Parse(typeof(LicenseType), licenseTypeNode.Value);

            var demoLicenseTypeNode = doc.SelectSingleNode("/license/@demoLicenseType");
            if (demoLicenseTypeNode != null)
            {
                license.DemoLicenseType = (DemoLicenseType)Enum.Parse(typeof(DemoLicenseType), demoLicenseTypeNode.Value);
                // Enum.Parse accepts numeric text such as "7" without error; IsDefined then
                // rejects a value with no named member.
                if (!Enum.IsDefined(typeof(DemoLicenseType), license.DemoLicenseType))
                    throw new ArgumentException("demoLicenseType имеет неверное значение");
            }
            else
            {
                // Keys without this attribute get Unknown, which IsDemo and GetLicenseTypeTitle
                // treat as neither Demo nor Paid.
                license.DemoLicenseType = DemoLicenseType.Unknown;
            }


            var eisExportingNode = doc.SelectSingleNode("/license/@exportingAllowed");
            // An absent flag reads as false, while present text other than true or false throws
            // FormatException.
            license.ExplicitSpecifiedEISExportingPermission = eisExportingNode != null && Convert.ToBoolean(eisExportingNode.Value);

            var exportingNode = doc.SelectSingleNode("/license/@exportReportAllowed");
            license.ЭкспортОтчетовРазрешен = exportingNode != null && Convert.ToBoolean(exportingNode.Value);

            var maxWorkPlacesNode = doc.SelectSingleNode("/license/@maxWorkPlaces");
            if (maxWorkPlacesNode != null)
            {
                // An absent attribute leaves the value null; non-numeric text makes int.Parse
                // throw.
                license.MaxWorkPlaces = int.Parse(maxWorkPlacesNode.Value);
            }

            var zakonNode = doc.SelectSingleNode("/license/@zakon");
            if (zakonNode != null)
            {
                license.Zakon = (LicenseZakon)Enum.Parse(typeof(LicenseZakon), zakonNode.Value);
                // As with DemoLicenseType, numeric text parses first and is then rejected here if
                // it names no member.
                if (!Enum.IsDefined(typeof(LicenseZakon), license.Zakon.Value))
                    throw new ArgumentException("LicenseZakon имеет неверное значение");
            }
            else
            {
                license.Zakon = null;
            }

            var updateExpirationDateNode = doc.SelectSingleNode("/license/@updateExpirationDate");
            // Because of this default, UpdateExpirationDate is never null after reading, and
            // UpdateExpirationDateNotNull returns the same fixed date.
            license.UpdateExpirationDate = updateExpirationDateNode != null
                ? DateTime.ParseExact(updateExpirationDateNode.Value, "yyyy-MM-dd", CultureInfo.InvariantCulture)
                : new DateTime(2014, 1, 1);

            var maxOrganzationsNode = doc.SelectSingleNode("/license/@maxOrganzations");
            if (maxOrganzationsNode != null)
            {
                license.MaxOrganzations = int.Parse(maxOrganzationsNode.Value);
            }

            var innNode = doc.SelectSingleNode("/license/@inn");
            if (innNode != null)
            {
                license.ИНН = innNode.Value;
            }

            var kppNode = doc.SelectSingleNode("/license/@kpp");
            if (kppNode != null)
            {
                license.КПП = kppNode.Value;
            }

            // text() selects the element's text node, so an empty name element also fails this
            // check.
            var nameNode = doc.SelectSingleNode("/license/name/text()");
            if (nameNode == null)
                throw new ArgumentException("name==null");
            license.Name = nameNode.Value;

            var limitByCustomersAttribute = doc.SelectSingleNode("/license/@limitByCustomersEnabled");
            license.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled = limitByCustomersAttribute != null && Convert.ToBoolean(limitByCustomersAttribute.Value);

            var date = doc.SelectSingleNode("/license/@limitByCustomersBlockDate");
            // Accepts either the full timestamp or a date-only value; a missing attribute gives a
            // fixed default date.
            license.ДатаБлокировкиВСлучаеНарушенияОграниченияПоРазрешеннымЗаказчикам = date != null
                ? DateTime.ParseExact(date.Value, new[] { "yyyy-MM-ddTHH:mm:ss.fffffff", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None)
                : new DateTime(1997, 1, 1);

            var allowedCustomersAttribute = doc.SelectSingleNode("/license/@limitByCustomersCustomersString");
            if (allowedCustomersAttribute != null)
            {
                // A present attribute, even an empty one, produces an empty list instead of null.
                license.СписокРазрешенныхЗаказчиков = new System.Collections.Generic.List<InnKppPair>();
                if (!string.IsNullOrEmpty(allowedCustomersAttribute.Value))
                {
                    foreach (var row in allowedCustomersAttribute.Value.Split('\n'))
                    {
                        var splitted = row.Split(' ');
                        // Each row must split into exactly two space-separated parts. For example,
                        // "123 456" yields Inn "123" and Kpp "456", while "123" or "1 2 3" is
                        // dropped silently.
                        if (splitted.Length == 2)
                        {
                            license.СписокРазрешенныхЗаказчиков.Add(new InnKppPair
                            {
                                Inn = splitted[0].DigitsOnly(),
                                Kpp = splitted[1].DigitsOnly(),
                            });
                        }
                    }
                }
            }

            return license;
        }
    }
}
