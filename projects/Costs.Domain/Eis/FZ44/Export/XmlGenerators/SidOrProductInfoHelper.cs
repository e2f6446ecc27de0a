/*
 * Writes either a sid element or a productInfo block for one contract specification line into an
 * XmlConstructor. When the specification has a SID only that value is written; otherwise
 * productInfo is built from its classifier code, description, unit and price. Quantity and sum are
 * added only when the quantity can be determined, and the block is closed before returning, so the
 * constructor's position is unchanged.
 */
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public static class SidOrProductInfoHelper
    {
        public static void SidOrProductInfoChoice(СпецификацияКонтракта спецификацияКонтракта, bool невозможноОпределитьКоличество, XmlConstructor xmlConstructor)
        {
            var sid = спецификацияКонтракта.WithStruct(x => x.SID);
            if (!sid.HasValue)
            {
                ProductInfoNode(xmlConstructor, спецификацияКонтракта, невозможноОпределитьКоличество);
            }
            else
            {
                xmlConstructor.NodeValue("sid", sid);
            }
        }

        private static void ProductInfoNode(XmlConstructor xmlConstructor, СпецификацияКонтракта спецификацияКонтракта, bool невозможноОпределитьКоличество)
        {
            // A null specification writes no element at all, not even an empty productInfo.
            if (спецификацияКонтракта == null)
            {
                return;
            }

            xmlConstructor.OpenTag("productInfo");
            // The ОКПД property supplies the code for both ОКПД and ОКПД2; any other classifier
            // value writes no code element.
            switch (спецификацияКонтракта.КлассификаторКода)
            {
                case КлассификаторКода.ОКПД:
                    xmlConstructor.OKPD(спецификацияКонтракта.ОКПД);
                    break;
                case КлассификаторКода.ОКПД2:
                    xmlConstructor.OKPD2(спецификацияКонтракта.ОКПД);
                    break;
                case КлассификаторКода.КТРУ:
                    xmlConstructor.KTRU(спецификацияКонтракта.КТРУ);
                    break;
            }

            xmlConstructor
                .NodeValue("name", спецификацияКонтракта.Описание)
                .OKEI(спецификацияКонтракта.ЕдиницаИзмерения);

            // In this case only price is written, so quantity, volumeTextForm and sum are all
            // absent.
            if (невозможноОпределитьКоличество)
            {
                // Спецификация рамочного контракта не должна содержать в себе количество.
                xmlConstructor
                    .Decimal11Digits("price", спецификацияКонтракта.ЦенаЗаЕдиницу);
            }
            else
            {
                xmlConstructor
                    .Decimal11Digits("price", спецификацияКонтракта.ЦенаЗаЕдиницу);

                // Quantity goes out either as text or as a number; NotEmpty drops the element when
                // that value is null or empty.
                if (спецификацияКонтракта.ИспользоватьКоличествоТекстом)
                {
                    xmlConstructor.NotEmpty.NodeValue("volumeTextForm", спецификацияКонтракта.КоличествоТекстом);
                }
                else
                {
                    xmlConstructor.NotEmpty.Decimal11Digits("quantity", спецификацияКонтракта.Количество);
                }

                // Decimal writes a missing sum as 0.00, whereas a missing price above yields an
                // empty price element.
                xmlConstructor
                    .Decimal("sum", спецификацияКонтракта.Сумма);
            }

            xmlConstructor.CloseTag();
        }

    }
}
