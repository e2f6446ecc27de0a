/*
 * Adds procurement-rule flag columns to an OKPD2 tree-list column builder, choosing which bands to
 * add from the law mode. SetupColumnBuilder picks the private setup methods for the mode and calls
 * them in turn on the same builder, so each one chains its bands after those already added. It
 * hands each setup method a callback taking a decree code. On a header click, that callback asks
 * рекомендацияPresenterProvider for a presenter and runs it with the code and false. Every flag
 * column is built without filtering or sorting. The one exception to the callback path is the 1875
 * quota column, whose header opens a fixed link.
 */
using Costs.Decree;
using Costs.Decree.Models;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using Mirivex.Controls;
using System;
using System.Windows.Forms;

namespace Costs.Tools
{
    /// <summary>
    /// Adds procurement-rule flag columns to an OKPD2 tree, grouped into bands per law according to
    /// the chosen law mode.
    /// </summary>
    public static class ОКПД2LawColumnBuilderHelper
    {
        /// <summary>
        /// Opened directly by the 1875 column header, not through the recommendation presenter.
        /// </summary>
        private static readonly string _1875Link = @"https://ivo.garant.ru/#/document/411197447/paragraph/2221/doclist/11263/1/0/0/%D0%9F%D0%BE%D1%81%D1%82%D0%B0%D0%BD%D0%BE%D0%B2%D0%BB%D0%B5%D0%BD%D0%B8%D0%B5%20%D0%9F%D1%80%D0%B0%D0%B2%D0%B8%D1%82%D0%B5%D0%BB%D1%8C%D1%81%D1%82%D0%B2%D0%B0%20%D0%A0%D0%BE%D1%81%D1%81%D0%B8%D0%B9%D1%81%D0%BA%D0%BE%D0%B9%20%D0%A4%D0%B5%D0%B4%D0%B5%D1%80%D0%B0%D1%86%D0%B8%D0%B8%20%D0%BE%D1%82%2023%20%D0%B4%D0%B5%D0%BA%D0%B0%D0%B1%D1%80%D1%8F%202024%20%D0%B3.%20N%201875:0";
        /// <summary>
        /// Caption of the typical contract hypertext column. It is public, so code outside this
        /// class can read it.
        /// </summary>
        public static string ТиповойКонтрактCaption => "Типовой контракт";

        /// <summary>
        /// рекомендацияPresenterProvider is called on each header click, not during setup, so it
        /// must still work after the columns are built.
        /// </summary>
        public static void SetupColumnBuilder<T>(TreeListColumnBuilder<T> columnsBuilder, Okpd2LawMode lawMode, Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider)
            where T : ОКПД2Row
        {
            // Each lambda below is only stored by the builder. The provider runs when a column
            // header is clicked, not while this switch runs, so every click fetches a presenter at
            // that moment.
            switch (lawMode)
            {
                // The 44-ФЗ columns are added first and the 223-ФЗ columns after them, following
                // the order of these calls.
                case Okpd2LawMode.ВсеЗаконы:

                    SetupColumnBuilder44(lawMode, columnsBuilder,
                        s =>
                        {
                            // Runs on a header click with the decree code of that column, for
                            // example КодПостановления._471 for the auction-list column.
                            рекомендацияPresenterProvider().Run(s, false);
                        }
                        );
                    // In this mode the 223-ФЗ bands are chained after the last 44-ФЗ band, "Другое
                    // (44-ФЗ)", because both methods add to the same builder in call order.
                    SetupColumnBuilder223(lawMode, columnsBuilder,
                        s =>   
                        {
                            рекомендацияPresenterProvider().Run(s, false); 
                        }
                        );
                    SetupColumnBuilder44And223(lawMode, columnsBuilder, s =>
                    {
                        рекомендацияPresenterProvider().Run(s, false);
                    }
                        );
                    break;
                // Закон44 and Только44Фз share one path. Only the 44-ФЗ bands are added for them:
                // general information, preferences and other.
                case Okpd2LawMode.Закон44:
                case Okpd2LawMode.Только44Фз:

                    SetupColumnBuilder44(lawMode, columnsBuilder,
                        s =>
                        {
                            рекомендацияPresenterProvider().Run(s, false);
                        }
                        );
                    SetupColumnBuilder44And223(lawMode, columnsBuilder, s =>
                    {
                        рекомендацияPresenterProvider().Run(s, false);
                    }
                        );
                    break;
                // Закон223 and ТолькоПоСтатье93 share one path. Only the two 223-ФЗ bands are
                // added, "Другое (223-ФЗ)" and "Квотирование (223-ФЗ)", with no 44-ФЗ band.
                case Okpd2LawMode.Закон223:
                case Okpd2LawMode.ТолькоПоСтатье93:
                    // Here the 223-ФЗ method is the first call on the builder, so its first band
                    // is opened with NewBand and no ActivateBand call comes before it.
                    SetupColumnBuilder223(lawMode, columnsBuilder,
                        s => { рекомендацияPresenterProvider().Run(s, false); });
                    SetupColumnBuilder44And223(lawMode, columnsBuilder, s =>
                    {
                        рекомендацияPresenterProvider().Run(s, false);
                    }
                        );
                    break;

                // Any other mode throws, so a new Okpd2LawMode value needs its own case here.
                default:
                    // Thrown during column setup, before any band is added for the unsupported
                    // mode.
                    throw new ArgumentException("Закон не поддерживается в ОКПД");
            }
        }

        /// <summary>
        /// Chains three bands in a fixed order. The general band holds only the typical contract
        /// hypertext column, 120 wide, which has no header link. The preferences band holds two
        /// 3500-р columns. The other band holds five decree columns. Each flag column is 70 wide,
        /// and its header link sends one fixed КодПостановления to headerLinkClicked.
        /// </summary>
        private static void SetupColumnBuilder44<T>(Okpd2LawMode lawMode, 
            TreeListColumnBuilder<T> columnsBuilder, 
            Action<КодПостановления> headerLinkClicked) 
                where T : ОКПД2Row
        {
            // Only this method opens with ActivateBand, and so only it starts the
            // general-information band. The 223 method opens with NewBand.
            columnsBuilder
                .ActivateBand("Общая информация (44-ФЗ)")
                .AddHypertextLabel(ТиповойКонтрактCaption, x => x.ТиповойКонтрактURL).Width(120)
                
                .NewBand("Преференции (44-ФЗ)")
                .Add(x => x.ПопадаетПодПоставновление3500ОИ)
                .HeaderLink(c =>
                {
                    // Each header link passes its decree code to the callback, which runs the
                    // recommendation for that code.
                    headerLinkClicked(КодПостановления._3500ОИ);
                })
                .Width(70)
                .ToolTip("Необходимо предоставлять преимущества для организаций инвалидов, согласно РП РФ №3500-р от 08.12.2021")
                .NoFiltering()
                .NoSorting()
                .Add(x => x.ПопадаетПодПоставновление3500УИС)
                .HeaderLink(c => headerLinkClicked(КодПостановления._3500УИС))
                .Width(70)
                .ToolTip("Необходимо предоставить преимущества для организаций уголовно-исполнительной системы, согласно РП РФ №3500-р от 08.12.2021")
                .NoFiltering()
                .NoSorting()
                .NewBand("Другое (44-ФЗ)")
                .Add(x => x.ПопадаетПодРаспоряжение471АукционныйПеречень)
                .HeaderLink(c => headerLinkClicked(КодПостановления._471))
                .Width(70)
                .ToolTip("Попадает в аукционный Перечень согласно РП РФ N 471-р от 21.03.2016")
                .NoFiltering()
                .NoSorting()
                .Add(z => z.ПопадаетПодПостановление1221)
                .HeaderLink(c => headerLinkClicked(КодПостановления._1221))
                .Width(70)
                .ToolTip("Требование энергетической эффективности к ТРУ, согласно ПП РФ №1221 от 31.12.2009")
                .NoFiltering()
                .NoSorting()
                .Add(x => x.ПопадаетПодPostanovlenie2563odso5)
                .HeaderLink(c =>
                    {
                        // The tooltip speaks of УИС, but the callback still receives the plain
                        // _2563 code, through the same path as the other flag columns.
                        headerLinkClicked(КодПостановления._2563);
                    })
                .Width(70)
                .ToolTip("ОДО №5. Запрет на закупку иностранных легковых автомобилей и больших пассажирских автобусов, а также закупку запасных частей к ним, согласно ПП РФ №2563 от 23.12.2023. (для УИС)")
                .NoFiltering()
                .NoSorting()
                .Add(x => x.ПопадаетПод21рЗапретАвансовыхПлатежей)
                .HeaderLink(c => headerLinkClicked(КодПостановления._21))
                .Width(70)
                .ToolTip("Получателям средств федерального бюджета нельзя делать авансовые платежи, согласно распоряжению Правительства РФ от 16.01.2018 №21-р")
                .NoFiltering()
                .NoSorting()
                .Add(x => x.ПопадаетПодПостановление1292)
                .HeaderLink(c => headerLinkClicked(КодПостановления._1292))
                .Width(70)
                .ToolTip("Закупка данных ТРУ, производимых УИС, может осуществляться у единственного поставщика, согласно ПП РФ №1292")
                .NoFiltering()
                .NoSorting()
                ;
        }
        
        /// <summary>
        /// Adds two single-column bands. The electronic-form column, 70 wide, goes through the
        /// callback. The quota column is wider at 200, and its header bypasses the callback.
        /// </summary>
        private static void SetupColumnBuilder223<T>(Okpd2LawMode lawMode, 
            TreeListColumnBuilder<T> columnsBuilder, 
            Action<КодПостановления> headerLinkClicked)
                where T : ОКПД2Row
        { 
            // Opening with NewBand means these bands always start fresh. They never extend a band
            // left active by an earlier call.
            columnsBuilder
                .NewBand("Другое (223-ФЗ)")
                .Add(x => x.ПопадаетПодПостановление616эл)
                .HeaderLink(c =>
                {
                    // Sends the 616 electronic-form code. The presenter it reaches runs with the
                    // same false argument as for every 44-ФЗ column.
                    headerLinkClicked(КодПостановления._616эл);
                })
                .Width(70)
                .ToolTip("Необходимо проводить закупку в электронной форме, согласно ПП РФ № 616 от 21.06.2012")
                .NoFiltering()
                .NoSorting()
                .NewBand("Квотирование (223-ФЗ)")
                .Add(x => x.ПопадаетПодПостановление1875Квотирование)
                .HeaderLink(c =>
                {
                    // This header does not use headerLinkClicked. It opens the fixed 1875 link
                    // instead.
                    UrlHelper.OpenUrl(_1875Link);
                })
                .Width(200)
                .ToolTip("О минимальной обязательной доле закупок российских товаров по 223-ФЗ (ПП 1875 от 23.12.2024)")
                .NoFiltering()
                .NoSorting()
                ;
        }

        private static void SetupColumnBuilder44And223<T>(Okpd2LawMode lawMode, 
            TreeListColumnBuilder<T> columnsBuilder, 
            Action<КодПостановления> headerLinkClicked)
                    where T : ОКПД2Row
        {
        }
    }
}
