/*
 * Builds the fixed table of ban rules for the national-regime decree check as a list of
 * NationalDecreeBansCheckRule objects, one list entry per fluent chain. Each chain starts at
 * RuleFor with one or more OKPD2 codes, adds the decree item number, product name, decree code
 * text, the allowed exceptions and optional refinements, and ends with Rule(), which produces the
 * list element. Entries appear in item-number order rather than code order: "147" (69.20.1) comes
 * before "148" (66.19.91). InitRules must run before anything in the class reads _rules, since
 * this method is the only place in this part of the class that fills it.
 */
using Costs.Decree.Dictionary;
using Costs.Decree.Постановления.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    /// <summary>
    /// Содержит информацию правил проверки постановлений 1875, 1236 и прочих аналогичных
    /// </summary>
    public partial class NationalDecreeBansCheck : IDecreeCheckInfo
    {
        /// <summary>
        /// Fills _rules from scratch; every setting is a literal, so repeated calls yield the same
        /// list. Item numbers are strings so that sub-items such as "19.1", "28.1", "30.1", "30.2"
        /// and "49.1" fit between whole numbers. Exceptions are merged with bitwise OR into one
        /// NationalDecreeBansCheckRuleException value per entry. Most goods entries share a long
        /// common set. The software entry uses Е and Ж, the service entries use only Б, Н and П,
        /// some entries add М_Пункт_10, and items 63–67 swap О1/Т1/У1 for О2/Т2/У2 and add
        /// WithSpecialComment.
        /// </summary>
        private void InitRules()
        {
            _rules = new List<NationalDecreeBansCheckRule>()
            {
                #region 13.2
                RuleFor("13.2")
                    .WithOrdinalNumber("1")
                    .WithProductName("Ткани текстильные")
                    .WithDecreeOkpd2Code("13.2")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 13.9
                RuleFor("13.9")
                    .WithOrdinalNumber("2")
                    .WithProductName("Изделия текстильные прочие")
                    .WithDecreeOkpd2Code("13.9")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments7()
                    .Rule(),
                #endregion

                #region 14.1
                RuleFor("14.1")
                    .Except("14.19.32.120")
                    .WithOrdinalNumber("3")
                    .WithProductName("Одежда, кроме одежды из меха")
                    .WithDecreeOkpd2Code("14.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .WithOriginCountryComments7()
                    .Rule(),
                #endregion

                #region 14.19.32.120
                RuleFor("14.19.32.120")
                    .WithOrdinalNumber("3")
                    .WithProductName("Одежда, кроме одежды из меха")
                    .WithDecreeOkpd2Code("14.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .WithOriginCountryComments7()
                    .Rule(),
                #endregion

                #region 14.20
                RuleFor("14.20")
                    .WithOrdinalNumber("4")
                    .WithProductName("Изделия меховые")
                    .WithDecreeOkpd2Code("14.20")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 14.3
                RuleFor("14.3")
                    .WithOrdinalNumber("5")
                    .WithProductName("Предметы одежды трикотажные и вязаные")
                    .WithDecreeOkpd2Code("14.3")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .WithOriginCountryComments8()
                    .Rule(),
                #endregion
                #region 15.1
                RuleFor("15.1")
                    .WithOrdinalNumber("6")
                    .WithProductName("Кожа дубленая и выделанная; чемоданы, сумки дамские, изделия шорно-седельные и упряжь; меха выделанные и окрашенные")
                    .WithDecreeOkpd2Code("15.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 15.2
                RuleFor("15.2")
                    .WithOrdinalNumber("7")
                    .WithProductName("Обувь")
                    .WithDecreeOkpd2Code("15.2")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                    NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),

                #endregion

                #region 16.21.13
                RuleFor("16.21.13")
                    .WithOrdinalNumber("8")
                    .WithProductName("Плиты древесно-стружечные и аналогичные плиты из древесины или других одревесневших материалов")
                    .WithDecreeOkpd2Code("16.21.13")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 16.21.14
                RuleFor("16.21.14")
                    .WithOrdinalNumber("9")
                    .WithProductName("Плиты древесно-волокнистые из древесины или других одревесневших материалов")
                    .WithDecreeOkpd2Code("16.21.14")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 17.12
                RuleFor("17.12")
                    .WithOrdinalNumber("10")
                    .WithProductName("Бумага и картон")
                    .WithDecreeOkpd2Code("17.12")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 20.30
                RuleFor("20.30")
                    .WithOrdinalNumber("11")
                    .WithProductName("Материалы лакокрасочные и аналогичные для нанесения покрытий, полиграфические краски и мастики")
                    .WithDecreeOkpd2Code("20.30")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 20.52
                RuleFor("20.52")
                    .WithOrdinalNumber("12")
                    .WithProductName("Клеи")
                    .WithDecreeOkpd2Code("20.52")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 20.59.1
                RuleFor("20.59.1")
                    .WithOrdinalNumber("13")
                    .WithProductName("Фотопластинки и фотопленки; фотопленки для моментальных фотоснимков; составы химические и продукты несмешанные, используемые в фотографии")
                    .WithDecreeOkpd2Code("20.59.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 22.11.1
                RuleFor("22.11.1")
                    .WithOrdinalNumber("14")
                    .WithProductName("Шины, покрышки и камеры резиновые новые")
                    .WithDecreeOkpd2Code("22.11.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 22.19.73
                RuleFor("22.19.73")
                    .WithOrdinalNumber("15")
                    .WithProductName("Изделия из вулканизированной резины прочие, не включенные в другие группировки (только в отношении резиновых частей обуви)")
                    .WithDecreeOkpd2Code("22.19.73")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithSpecification("Только в отношении резиновых частей обуви")
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 22.29.29
                RuleFor("22.29.29")
                    .WithOrdinalNumber("16")
                    .WithProductName("Изделия пластмассовые прочие")
                    .WithDecreeOkpd2Code("22.29.29")
                    .WithSpecification("Изделия пластмассовые прочие")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments3()
                    .Rule(),
                #endregion
                #region 22.29.29.190, 32.50.13.190, 32.50.50.181, 32.50.50.190
                RuleFor("22.29.29.190", "32.50.13.190", "32.50.50.181", "32.50.50.190")
                    .WithOrdinalNumber("17")
                    .WithProductName("Пробирки вакуумные для взятия образцов крови ИВД, соответствующие кодам 293370, 293400, 293420, 293480, 293500, 293540, 293570, 293630, 293640, 293660, 293700, 293760, 293780, 334330 вида медицинского изделия в соответствии с номенклатурной классификацией медицинских изделий, утвержденной Министерством здравоохранения Российской Федерации) (далее - НКМИ)")
                    .WithDecreeOkpd2Code("22.29.29.190", "32.50.13.190", "32.50.50.181", "32.50.50.190")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithNkmiSpecification("Пробирки вакуумные для взятия образцов крови ИВД по НКМИ 293370, 293400, 293420, 293480, 293500, 293540, 293570, 293630, 293640, 293660, 293700, 293760, 293780, 334330",
                        "293370", "293400", "293420", "293480", "293500", "293540", "293570", "293630", "293640", "293660", "293700", "293760", "293780", "334330")
                    .WithCompatibilityGroup(Implementations.НацРежимСовместимость.NationalDecreeCompatibilityCheckRuleGroups.Medicine)
                    .WithOriginCountryComments3()
                    .Rule(),
                #endregion
                #region 23.19.25
                RuleFor("23.19.25")
                    .WithOrdinalNumber("18")
                    .WithProductName("Изоляторы электрические стеклянные")
                    .WithDecreeOkpd2Code("23.19.25")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 23.91.11
                RuleFor("23.91.11")
                    .WithOrdinalNumber("19")
                    .WithProductName("Жернова, точильные камни, шлифовальные круги и аналогичные изделия без каркаса, для обработки камней, и их части, из природного камня, агломерированных природных или искусственных абразивов или керамики")
                    .WithDecreeOkpd2Code("23.91.11")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 25.11.23.110
                RuleFor("25.11.23.110")
                    .WithOrdinalNumber("19.1")
                    .WithProductName("Башня (опора) из черных металлов, предназначенная для ветроэнергетических установок")
                    .WithDecreeOkpd2Code("25.11.23.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithSpecification("Башня (опора) из черных металлов, предназначенная для ветроэнергетических установок")
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 25.21.11.130
                RuleFor("25.21.11.130")
                    .WithOrdinalNumber("20")
                    .WithProductName("Радиаторы центрального отопления и их секции из прочих металлов")
                    .WithDecreeOkpd2Code("25.21.11.130")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 25.71.14
                RuleFor("25.71.14")
                    .WithOrdinalNumber("21")
                    .WithProductName("Ложки, вилки, половники, шумовки, лопаточки для тортов, ножи для рыбы, ножи для масла, щипцы для сахара и аналогичные кухонные и столовые приборы")
                    .WithDecreeOkpd2Code("25.71.14")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 25.73.3
                RuleFor("25.73.3")
                    .WithOrdinalNumber("22")
                    .WithProductName("Инструмент ручной прочий")
                    .WithDecreeOkpd2Code("25.73.30")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 25.73.4
                RuleFor("25.73.4")
                    .WithOrdinalNumber("23")
                    .WithProductName("Инструменты рабочие сменные для станков или для ручного инструмента (с механическим приводом или без него)")
                    .WithDecreeOkpd2Code("25.73.40")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 25.73.6
                RuleFor("25.73.6")
                    .WithOrdinalNumber("24")
                    .WithProductName("Инструмент прочий")
                    .WithDecreeOkpd2Code("25.73.60")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 26.11.3
                RuleFor("26.11.3")
                    .WithOrdinalNumber("25")
                    .WithProductName("Схемы интегральные электронные")
                    .WithDecreeOkpd2Code("26.11.3")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithNoNewFeaturesComment()
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 26.12.3
                RuleFor("26.12.3")
                    .WithOrdinalNumber("26")
                    .WithProductName("Карты со встроенными интегральными схемами (смарт-карты)")
                    .WithDecreeOkpd2Code("26.12.3")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithNoNewFeaturesComment()
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 26.20.40.150
                RuleFor("26.20.40.150")
                    .WithOrdinalNumber("27")
                    .WithProductName("Устройства числового программного управления")
                    .WithDecreeOkpd2Code("26.20.40.150")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 26.51.63.130
                RuleFor("26.51.63.130")
                    .WithOrdinalNumber("28")
                    .WithProductName("Счетчики производства или потребления электроэнергии")
                    .WithDecreeOkpd2Code("26.51.63.130")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 27.11.4
                RuleFor("27.11.4")
                    .WithOrdinalNumber("28.1")
                    .WithProductName("Трансформаторы электрические")
                    .WithDecreeOkpd2Code("27.11.4")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .WithActiveFrom(new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero))
                    .Rule(),
                #endregion
                #region 27.11.50.120, 27.90.11.900, 27.90.40.190
                RuleFor("27.11.50.120", "27.90.11.900", "27.90.40.190")
                    .WithOrdinalNumber("29")
                    .WithProductName("Зарядные станции для электротранспорта")
                    .WithDecreeOkpd2Code("27.11.50.120", "27.90.11.900", "27.90.40.190")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithSpecification("Зарядные станции для электротранспорта")
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 27.12.22
                RuleFor("27.12.22")
                    .WithOrdinalNumber("30")
                    .WithProductName("Выключатели автоматические на напряжение не более 1 кВ")
                    .WithDecreeOkpd2Code("27.12.22")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 27.12.31
                RuleFor("27.12.31")
                    .WithOrdinalNumber("30.1")
                    .WithProductName("Панели и прочие комплекты электрической аппаратуры коммутации или защиты на напряжение не более 1 кВ")
                    .WithDecreeOkpd2Code("27.12.31")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .WithActiveFrom(new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero))
                    .Rule(),
                #endregion
                #region 27.12.32
                RuleFor("27.12.32")
                    .WithOrdinalNumber("30.2")
                    .WithProductName("Панели и прочие комплекты электрической аппаратуры коммутации или защиты на напряжение более 1 кВ")
                    .WithDecreeOkpd2Code("27.12.32")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .WithActiveFrom(new DateTimeOffset(2027, 1, 1, 0, 0, 0, TimeSpan.Zero))
                    .Rule(),
                #endregion

                #region 27.20.21
                RuleFor("27.20.21")
                    .WithOrdinalNumber("31")
                    .WithProductName("Аккумуляторы свинцовые для запуска поршневых двигателей")
                    .WithDecreeOkpd2Code("27.20.21")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 27.40.39
                RuleFor("27.40.39")
                    .WithOrdinalNumber("32")
                    .WithProductName("Светильники и осветительные устройства прочие, не включенные в другие группировки, за исключением медицинских изделий")
                    .WithDecreeOkpd2Code("27.40.39")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithSpecification("Светильники и осветительные устройства прочие, не включенные в другие группировки, за исключением медицинских изделий")
                    .WithNoNewFeaturesComment()
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 27.90.31.110
                RuleFor("27.90.31.110")
                    .WithOrdinalNumber("33")
                    .WithProductName("Машины и оборудование электрические для пайки мягким и твердым припоем и сварки")
                    .WithDecreeOkpd2Code("27.90.31.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.13.2
                RuleFor("28.13.2")
                    .WithOrdinalNumber("34")
                    .WithProductName("Насосы воздушные или вакуумные; воздушные или прочие газовые компрессоры")
                    .WithDecreeOkpd2Code("28.13.2")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.15.1
                RuleFor("28.15.1")
                    .WithOrdinalNumber("35")
                    .WithProductName("Подшипники шариковые или роликовые")
                    .WithDecreeOkpd2Code("28.15.10")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_К_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Л_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.21.13.111
                RuleFor("28.21.13.111")
                    .WithOrdinalNumber("36")
                    .WithProductName("Электропечи сопротивления")
                    .WithDecreeOkpd2Code("28.21.13.111")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.21.13.119
                RuleFor("28.21.13.119")
                    .WithOrdinalNumber("37")
                    .WithProductName("Электропечи и камеры промышленные или лабораторные прочие, не включенные в другие группировки")
                    .WithDecreeOkpd2Code("28.21.13.119")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.11.112
                RuleFor("28.22.11.112")
                    .WithOrdinalNumber("38")
                    .WithProductName("Тали электрические канатные")
                    .WithDecreeOkpd2Code("28.22.11.112")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.11.190
                RuleFor("28.22.11.190")
                    .WithOrdinalNumber("39")
                    .WithProductName("Подъемники, не включенные в другие группировки")
                    .WithDecreeOkpd2Code("28.22.11.190")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.14.121
                RuleFor("28.22.14.121")
                    .WithOrdinalNumber("40")
                    .WithProductName("Краны мостовые электрические")
                    .WithDecreeOkpd2Code("28.22.14.121")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.14.122
                RuleFor("28.22.14.122")
                    .WithOrdinalNumber("41")
                    .WithProductName("Краны козловые и полукозловые электрические")
                    .WithDecreeOkpd2Code("28.22.14.122")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.14.125
                RuleFor("28.22.14.125")
                    .WithOrdinalNumber("42")
                    .WithProductName("Краны грузоподъемные стрелкового типа")
                    .WithDecreeOkpd2Code("28.22.14.125")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.14.140
                RuleFor("28.22.14.140")
                    .WithOrdinalNumber("43")
                    .WithProductName("Краны портальные")
                    .WithDecreeOkpd2Code("28.22.14.140")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.14.151
                RuleFor("28.22.14.151")
                    .WithOrdinalNumber("44")
                    .WithProductName("Краны на гусеничном ходу")
                    .WithDecreeOkpd2Code("28.22.14.151")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.14.159
                RuleFor("28.22.14.159")
                    .WithOrdinalNumber("45")
                    .WithProductName("Машины самоходные и тележки, оснащенные подъемным краном, прочие, не включенные в другие группировки")
                    .WithDecreeOkpd2Code("28.22.14.159")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 28.22.15.110
                RuleFor("28.22.15.110")
                    .WithOrdinalNumber("46")
                    .WithProductName("Автопогрузчики с вилочным захватом")
                    .WithDecreeOkpd2Code("28.22.15.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.15.120
                RuleFor("28.22.15.120")
                    .WithOrdinalNumber("47")
                    .WithProductName("Погрузчики прочие")
                    .WithDecreeOkpd2Code("28.22.15.120")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.16.111
                RuleFor("28.22.16.111")
                    .WithOrdinalNumber("48")
                    .WithProductName("Лифты пассажирские")
                    .WithDecreeOkpd2Code("28.22.16.111")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithSpecification("Лифты пассажирские")
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.17.111
                RuleFor("28.22.17.111")
                    .WithOrdinalNumber("49")
                    .WithProductName("Конвейеры ленточные")
                    .WithDecreeOkpd2Code("28.22.17.111")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.18.150
                RuleFor("28.22.18.150")
                    .WithOrdinalNumber("49.1")
                    .WithProductName("Дороги канатные пассажирские и грузовые")
                    .WithDecreeOkpd2Code("28.22.18.150")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.18.261
                RuleFor("28.22.18.261")
                    .WithOrdinalNumber("50")
                    .WithProductName("Склады - накопители механизированные")
                    .WithDecreeOkpd2Code("28.22.18.261")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.18.269
                RuleFor("28.22.18.269")
                    .WithOrdinalNumber("51")
                    .WithProductName("Машины подъемные для механизации складов прочие, не включенные в другие группировки")
                    .WithDecreeOkpd2Code("28.22.18.269")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.22.18.314
                RuleFor("28.22.18.314")
                    .WithOrdinalNumber("52")
                    .WithProductName("Манипуляторы погрузочные и разгрузочные")
                    .WithDecreeOkpd2Code("28.22.18.314")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.24.1
                RuleFor("28.24.1")
                    .WithOrdinalNumber("53")
                    .WithProductName("Инструменты ручные электрические; инструменты ручные прочие с механизированным приводом")
                    .WithDecreeOkpd2Code("28.24.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.24.2
                RuleFor("28.24.2")
                    .WithOrdinalNumber("54")
                    .WithProductName("Части ручных инструментов с механизированным приводом")
                    .WithDecreeOkpd2Code("28.24.2")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.25.12.110
                RuleFor("28.25.12.110")
                    .WithOrdinalNumber("55")
                    .WithProductName("Кондиционеры промышленные")
                    .WithDecreeOkpd2Code("28.25.12.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.25.13.111
                RuleFor("28.25.13.111")
                    .WithOrdinalNumber("56")
                    .WithProductName("Шкафы холодильные")
                    .WithDecreeOkpd2Code("28.25.13.111")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.25.13.112
                RuleFor("28.25.13.112")
                    .WithOrdinalNumber("57")
                    .WithProductName("Камеры холодильные сборные")
                    .WithDecreeOkpd2Code("28.25.13.112")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.25.13.114
                RuleFor("28.25.13.114")
                    .WithOrdinalNumber("58")
                    .WithProductName("Витрины холодильные")
                    .WithDecreeOkpd2Code("28.25.13.114")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.25.13.115
                RuleFor("28.25.13.115")
                    .WithOrdinalNumber("59")
                    .WithProductName("Оборудование для охлаждения и заморозки жидкостей")
                    .WithDecreeOkpd2Code("28.25.13.115")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.29.50.000
                RuleFor("28.29.50.000")
                    .WithOrdinalNumber("60")
                    .WithProductName("Машины посудомоечные промышленного типа")
                    .WithDecreeOkpd2Code("28.29.50.000")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.29.7
                RuleFor("28.29.7")
                    .WithOrdinalNumber("61")
                    .WithProductName("Оборудование и инструменты неэлектрические для пайки мягким и твердым припоем или сварки, и их части; машины и аппараты для газотермического напыления")
                    .WithDecreeOkpd2Code("28.29.70")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.30
                RuleFor("28.30")
                    .WithOrdinalNumber("62")
                    .WithProductName("Машины и оборудование для сельского и лесного хозяйства")
                    .WithDecreeOkpd2Code("28.30")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.41.1
                RuleFor("28.41.1")
                    .WithOrdinalNumber("63")
                    .WithProductName("Станки для обработки металлов лазером и станки аналогичного типа; обрабатывающие центры и станки аналогичного типа")
                    .WithDecreeOkpd2Code("28.41.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У2_Пункт_5)
                    .WithSpecialComment()
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.41.2
                RuleFor("28.41.2")
                    .WithOrdinalNumber("64")
                    .WithProductName("Станки токарные, расточные и фрезерные металлорежущие")
                    .WithDecreeOkpd2Code("28.41.2")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У2_Пункт_5)
                    .WithSpecialComment()
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.41.3
                RuleFor("28.41.3")
                    .WithOrdinalNumber("65")
                    .WithProductName("Станки металлообрабатывающие прочие")
                    .WithDecreeOkpd2Code("28.41.3")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У2_Пункт_5)
                    .WithSpecialComment()
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.41.4
                RuleFor("28.41.4")
                    .WithOrdinalNumber("66")
                    .WithProductName("Части и принадлежности станков для обработки металлов")
                    .WithDecreeOkpd2Code("28.41.4")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У2_Пункт_5)
                    .WithSpecialComment()
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 28.49.1
                RuleFor("28.49.1")
                    .WithOrdinalNumber("67")
                    .WithProductName("Станки для обработки камня, дерева и аналогичных твердых материалов")
                    .WithDecreeOkpd2Code("28.49.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т2_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У2_Пункт_5)
                    .WithSpecialComment()
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.49.2
                RuleFor("28.49.2")
                    .WithOrdinalNumber("68")
                    .WithProductName("Оправки для крепления инструмента")
                    .WithDecreeOkpd2Code("28.49.2")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.21
                RuleFor("28.92.21")
                    .WithOrdinalNumber("69")
                    .WithProductName("Бульдозеры и бульдозеры с поворотным отвалом")
                    .WithDecreeOkpd2Code("28.92.21")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.22
                RuleFor("28.92.22")
                    .WithOrdinalNumber("70")
                    .WithProductName("Грейдеры и планировщики самоходные")
                    .WithDecreeOkpd2Code("28.92.22")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.24
                RuleFor("28.92.24")
                    .WithOrdinalNumber("71")
                    .WithProductName("Машины трамбовочные и дорожные катки самоходные")
                    .WithDecreeOkpd2Code("28.92.24")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.25.000
                RuleFor("28.92.25.000")
                    .WithOrdinalNumber("72")
                    .WithProductName("Погрузчики фронтальные одноковшовые самоходные")
                    .WithDecreeOkpd2Code("28.92.25.000")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.26
                RuleFor("28.92.26")
                    .WithOrdinalNumber("73")
                    .WithProductName("Экскаваторы одноковшовые и ковшовые погрузчики самоходные с поворотом кабины на 360° (полноповоротные машины), кроме фронтальных одноковшовых погрузчиков")
                    .WithDecreeOkpd2Code("28.92.26")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.27
                RuleFor("28.92.27")
                    .WithOrdinalNumber("74")
                    .WithProductName("Экскаваторы и одноковшовые погрузчики самоходные прочие; прочие самоходные машины для добычи полезных ископаемых")
                    .WithDecreeOkpd2Code("28.92.27")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.28.110
                RuleFor("28.92.28.110")
                    .WithOrdinalNumber("75")
                    .WithProductName("Отвалы бульдозеров неповоротные")
                    .WithDecreeOkpd2Code("28.92.28.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.28.120
                RuleFor("28.92.28.120")
                    .WithOrdinalNumber("76")
                    .WithProductName("Отвалы бульдозеров поворотные")
                    .WithDecreeOkpd2Code("28.92.28.120")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.29
                RuleFor("28.92.29")
                    .WithOrdinalNumber("77")
                    .WithProductName("Автомобили-самосвалы, предназначенные для использования в условиях бездорожья")
                    .WithDecreeOkpd2Code("28.92.29")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.30.110
                RuleFor("28.92.30.110")
                    .WithOrdinalNumber("78")
                    .WithProductName("Копры и копровое оборудование для свайных работ")
                    .WithDecreeOkpd2Code("28.92.30.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.30.150
                RuleFor("28.92.30.150")
                    .WithOrdinalNumber("79")
                    .WithProductName("Машины для распределения строительного раствора или бетона")
                    .WithDecreeOkpd2Code("28.92.30.150")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.30.160
                RuleFor("28.92.30.160")
                    .WithOrdinalNumber("80")
                    .WithProductName("Машины для укладки гравия на дороге или аналогичных поверхностях, для поливки и пропитки поверхностей дорог битумными материалами")
                    .WithDecreeOkpd2Code("28.92.30.160")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.30.170
                RuleFor("28.92.30.170")
                    .WithOrdinalNumber("81")
                    .WithProductName("Асфальтоукладчики")
                    .WithDecreeOkpd2Code("28.92.30.170")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.30.190
                RuleFor("28.92.30.190")
                    .WithOrdinalNumber("82")
                    .WithProductName("Машины для выемки грунта и строительства прочие, не включенные в другие группировки")
                    .WithDecreeOkpd2Code("28.92.30.190")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.40.130
                RuleFor("28.92.40.130")
                    .WithOrdinalNumber("83")
                    .WithProductName("Машины для смешивания и аналогичной обработки грунта, камня, руды и прочих минеральных веществ")
                    .WithDecreeOkpd2Code("28.92.40.130")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.92.50.000
                RuleFor("28.92.50.000")
                    .WithOrdinalNumber("84")
                    .WithProductName("Тракторы гусеничные")
                    .WithDecreeOkpd2Code("28.92.50.000")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.93.15.110
                RuleFor("28.93.15.110")
                    .WithOrdinalNumber("85")
                    .WithProductName("Печи хлебопекарные неэлектрические")
                    .WithDecreeOkpd2Code("28.93.15.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.93.15.120
                RuleFor("28.93.15.120")
                    .WithOrdinalNumber("86")
                    .WithProductName("Оборудование для промышленного приготовления или подогрева пищи")
                    .WithDecreeOkpd2Code("28.93.15.120")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 28.93.17.110
                RuleFor("28.93.17.110")
                    .WithOrdinalNumber("87")
                    .WithProductName("Машины для переработки мяса, овощей и теста (оборудование для механической обработки продуктов на предприятиях общественного питания)")
                    .WithDecreeOkpd2Code("28.93.17.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.93.17.120
                RuleFor("28.93.17.120")
                    .WithOrdinalNumber("88")
                    .WithProductName("Оборудование для производства хлебобулочных изделий")
                    .WithDecreeOkpd2Code("28.93.17.120")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.96.10.122
                RuleFor("28.96.10.122")
                    .WithOrdinalNumber("89")
                    .WithProductName("Аддитивные установки экструзии материала")
                    .WithDecreeOkpd2Code("28.96.10.122")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.96.10.123
                RuleFor("28.96.10.123")
                    .WithOrdinalNumber("90")
                    .WithProductName("Аддитивные установки струйного связывающего нанесения")
                    .WithDecreeOkpd2Code("28.96.10.123")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 28.99.39.200
                RuleFor("28.99.39.200")
                    .WithOrdinalNumber("91")
                    .WithProductName("Промышленные роботы и робототехнические устройства")
                    .WithDecreeOkpd2Code("28.99.39.200")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.2
                RuleFor("29.10.2")
                    .WithOrdinalNumber("92")
                    .WithProductName("Автомобили легковые")
                    .WithDecreeOkpd2Code("29.10.2")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Р_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_С_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.3
                RuleFor("29.10.3")
                    .WithOrdinalNumber("93")
                    .WithProductName("Средства автотранспортные для перевозки 10 или более человек")
                    .WithDecreeOkpd2Code("29.10.3")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Р_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_С_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.4
                RuleFor("29.10.4")
                    .WithOrdinalNumber("94")
                    .WithProductName("Средства автотранспортные грузовые")
                    .WithDecreeOkpd2Code("29.10.4")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 29.10.51.000
                RuleFor("29.10.51.000")
                    .WithOrdinalNumber("95")
                    .WithProductName("Автокраны")
                    .WithDecreeOkpd2Code("29.10.51.000")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.52
                RuleFor("29.10.52")
                    .WithOrdinalNumber("96")
                    .WithProductName("Средства транспортные для движения по снегу, автомобили для перевозки игроков в гольф и аналогичные транспортные средства, оснащенные двигателями")
                    .WithDecreeOkpd2Code("29.10.52")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.110
                RuleFor("29.10.59.110")
                    .WithOrdinalNumber("97")
                    .WithProductName("Средства автотранспортные для транспортирования строительных материалов")
                    .WithDecreeOkpd2Code("29.10.59.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 29.10.59.130
                RuleFor("29.10.59.130")
                    .WithOrdinalNumber("98")
                    .WithProductName("Средства транспортные для коммунального хозяйства и содержания дорог")
                    .WithDecreeOkpd2Code("29.10.59.130")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.140
                RuleFor("29.10.59.140")
                    .WithOrdinalNumber("99")
                    .WithProductName("Автомобили пожарные")
                    .WithDecreeOkpd2Code("29.10.59.140")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.150
                RuleFor("29.10.59.150")
                    .WithOrdinalNumber("100")
                    .WithProductName("Средства транспортные для аварийно-спасательных служб и полиции")
                    .WithDecreeOkpd2Code("29.10.59.150")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Р_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_С_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.160
                RuleFor("29.10.59.160")
                    .WithOrdinalNumber("101")
                    .WithProductName("Автомобили скорой медицинской помощи")
                    .WithDecreeOkpd2Code("29.10.59.160")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.180
                RuleFor("29.10.59.180")
                    .WithOrdinalNumber("102")
                    .WithProductName("Средства транспортные для обслуживания нефтяных и газовых скважин")
                    .WithDecreeOkpd2Code("29.10.59.180")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.230
                RuleFor("29.10.59.230")
                    .WithOrdinalNumber("103")
                    .WithProductName("Средства транспортные для перевозки нефтепродуктов")
                    .WithDecreeOkpd2Code("29.10.59.230")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.240
                RuleFor("29.10.59.240")
                    .WithOrdinalNumber("104")
                    .WithProductName("Средства транспортные для перевозки пищевых жидкостей")
                    .WithDecreeOkpd2Code("29.10.59.240")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.250
                RuleFor("29.10.59.250")
                    .WithOrdinalNumber("105")
                    .WithProductName("Средства транспортные для перевозки сжиженных углеводородных газов на давление до 1,8 МПа")
                    .WithDecreeOkpd2Code("29.10.59.250")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.270
                RuleFor("29.10.59.270")
                    .WithOrdinalNumber("106")
                    .WithProductName("Средства транспортные, оснащенные подъемниками с рабочими платформами")
                    .WithDecreeOkpd2Code("29.10.59.270")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.280
                RuleFor("29.10.59.280")
                    .WithOrdinalNumber("107")
                    .WithProductName("Средства транспортные - фургоны для перевозки пищевых продуктов")
                    .WithDecreeOkpd2Code("29.10.59.280")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.310
                RuleFor("29.10.59.310")
                    .WithOrdinalNumber("108")
                    .WithProductName("Средства транспортные, оснащенные кранами-манипуляторами")
                    .WithDecreeOkpd2Code("29.10.59.310")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.320
                RuleFor("29.10.59.320")
                    .WithOrdinalNumber("109")
                    .WithProductName("Снегоочистители")
                    .WithDecreeOkpd2Code("29.10.59.320")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 29.10.59.330
                RuleFor("29.10.59.330")
                    .WithOrdinalNumber("110")
                    .WithProductName("Снегоболотоходы")
                    .WithDecreeOkpd2Code("29.10.59.330")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Р_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_С_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.340
                RuleFor("29.10.59.340")
                    .WithOrdinalNumber("111")
                    .WithProductName("Вездеходы")
                    .WithDecreeOkpd2Code("29.10.59.340")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Р_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_С_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.10.59.390
                RuleFor("29.10.59.390")
                    .WithOrdinalNumber("112")
                    .WithProductName("Средства автотранспортные специального назначения прочие, не включенные в другие группировки")
                    .WithDecreeOkpd2Code("29.10.59.390")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Р_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_С_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.20.21.110
                RuleFor("29.20.21.110")
                    .WithOrdinalNumber("113")
                    .WithProductName("Контейнеры общего назначения (универсальные)")
                    .WithDecreeOkpd2Code("29.20.21.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.20.21.120
                RuleFor("29.20.21.120")
                    .WithOrdinalNumber("114")
                    .WithProductName("Контейнеры специализированные")
                    .WithDecreeOkpd2Code("29.20.21.120")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.20.23.110
                RuleFor("29.20.23.110")
                    .WithOrdinalNumber("115")
                    .WithProductName("Прицепы (полуприцепы) к легковым и грузовым автомобилям, мотоциклам, мотороллерам и квадрициклам")
                    .WithDecreeOkpd2Code("29.20.23.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.20.23.120
                RuleFor("29.20.23.120")
                    .WithOrdinalNumber("116")
                    .WithProductName("Прицепы-цистерны и полуприцепы-цистерны для перевозки нефтепродуктов, воды и прочих жидкостей")
                    .WithDecreeOkpd2Code("29.20.23.120")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.20.23.130
                RuleFor("29.20.23.130")
                    .WithOrdinalNumber("117")
                    .WithProductName("Прицепы и полуприцепы тракторные")
                    .WithDecreeOkpd2Code("29.20.23.130")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 29.20.23.190
                RuleFor("29.20.23.190")
                    .WithOrdinalNumber("118")
                    .WithProductName("Прицепы и полуприцепы прочие, не включенные в другие группировки")
                    .WithDecreeOkpd2Code("29.20.23.190")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.11.21
                RuleFor("30.11.21")
                    .WithOrdinalNumber("119")
                    .WithProductName("Суда круизные, суда экскурсионные и аналогичные плавучие средства для перевозки пассажиров; паромы всех типов")
                    .WithDecreeOkpd2Code("30.11.21")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.11.22
                RuleFor("30.11.22")
                    .WithOrdinalNumber("120")
                    .WithProductName("Танкеры для перевозки нефти, нефтепродуктов, химических продуктов, сжиженного газа")
                    .WithDecreeOkpd2Code("30.11.22")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.11.23
                RuleFor("30.11.23")
                    .WithOrdinalNumber("121")
                    .WithProductName("Суда рефрижераторные, кроме танкеров")
                    .WithDecreeOkpd2Code("30.11.23")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.11.24
                RuleFor("30.11.24")
                    .WithOrdinalNumber("122")
                    .WithProductName("Суда сухогрузные")
                    .WithDecreeOkpd2Code("30.11.24")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.11.31
                RuleFor("30.11.31")
                    .WithOrdinalNumber("123")
                    .WithProductName("Суда рыболовные; суда-рыбозаводы и прочие суда для переработки или консервирования рыбных продуктов")
                    .WithDecreeOkpd2Code("30.11.31")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.11.32
                RuleFor("30.11.32")
                    .WithOrdinalNumber("124")
                    .WithProductName("Буксиры и суда-толкачи")
                    .WithDecreeOkpd2Code("30.11.32")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.11.33
                RuleFor("30.11.33")
                    .WithOrdinalNumber("125")
                    .WithProductName("Земснаряды; плавучие маяки, плавучие краны; прочие суда")
                    .WithDecreeOkpd2Code("30.11.33")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.11.4
                RuleFor("30.11.4")
                    .WithOrdinalNumber("126")
                    .WithProductName("Платформы плавучие или погружные и инфраструктура")
                    .WithDecreeOkpd2Code("30.11.40")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.11.5
                RuleFor("30.11.5")
                    .WithOrdinalNumber("127")
                    .WithProductName("Конструкции плавучие прочие (включая плоты, понтоны, кессоны, дебаркадеры, буи и бакены)")
                    .WithDecreeOkpd2Code("30.11.50")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.12
                RuleFor("30.12")
                    .WithOrdinalNumber("128")
                    .WithProductName("Суда прогулочные и спортивные")
                    .WithDecreeOkpd2Code("30.12")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion

                #region 30.20.1
                RuleFor("30.20.1")
                    .WithOrdinalNumber("129")
                    .WithProductName("Локомотивы железнодорожные и тендеры локомотивов")
                    .WithDecreeOkpd2Code("30.20.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.20.2
                RuleFor("30.20.2")
                    .WithOrdinalNumber("130")
                    .WithProductName("Вагоны железнодорожные или трамвайные пассажирские самоходные (моторные), вагоны товарные (багажные) и платформы открытые, кроме транспортных средств, предназначенных для технического обслуживания или ремонта")
                    .WithDecreeOkpd2Code("30.20.2")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.20.3
                RuleFor("30.20.3")
                    .WithOrdinalNumber("131")
                    .WithProductName("Состав подвижной прочий")
                    .WithDecreeOkpd2Code("30.20.3")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.20.4
                RuleFor("30.20.4")
                    .WithOrdinalNumber("132")
                    .WithProductName("Части железнодорожных локомотивов или трамвайных моторных вагонов или прочего подвижного состава; путевое оборудование и устройства и их части; механическое оборудование для управления движением")
                    .WithDecreeOkpd2Code("30.20.4")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.30.31.110
                RuleFor("30.30.31.110")
                    .WithOrdinalNumber("133")
                    .WithProductName("Вертолеты пассажирские")
                    .WithDecreeOkpd2Code("30.30.31.110")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.30.31.120
                RuleFor("30.30.31.120")
                    .WithOrdinalNumber("134")
                    .WithProductName("Вертолеты грузовые")
                    .WithDecreeOkpd2Code("30.30.31.120")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.30.32.120
                RuleFor("30.30.32.120")
                    .WithOrdinalNumber("135")
                    .WithProductName("Аппараты летательные прочие с массой пустого снаряженного аппарата не более 2000 кг")
                    .WithDecreeOkpd2Code("30.30.32.120")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 30.30.34
                RuleFor("30.30.34")
                    .WithOrdinalNumber("136")
                    .WithProductName("Самолеты и прочие летательные аппараты с массой пустого снаряженного аппарата свыше 15000 кг")
                    .WithDecreeOkpd2Code("30.30.34")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 31.03.1
                RuleFor("31.03.1")
                    .WithOrdinalNumber("137")
                    .WithProductName("Матрасы")
                    .WithDecreeOkpd2Code("31.03.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments7()
                    .Rule(),
                #endregion
                #region 31.09.11
                RuleFor("31.09.11")
                    .WithOrdinalNumber("138")
                    .WithProductName("Мебель металлическая, не включенная в другие группировки")
                    .WithDecreeOkpd2Code("31.09.11")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 32.50.21.121, 32.50.21.122, 32.50.21.123
                RuleFor("32.50.21.121", "32.50.21.122", "32.50.21.123")
                    .WithOrdinalNumber("139")
                    .WithProductName("Аппараты искусственной вентиляции легких, соответствующие кодам 232870, 232890 вида медицинского изделия в соответствии с НКМИ")
                    .WithDecreeOkpd2Code("32.50.21.121", "32.50.21.122", "32.50.21.123")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5  |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithNkmiSpecification("Аппараты искусственной вентиляции легких по НКМИ 232870, 232890", "232870", "232890")
                    .WithCompatibilityGroup(Implementations.НацРежимСовместимость.NationalDecreeCompatibilityCheckRuleGroups.Medicine)
                    .WithOriginCountryComments4()
                    .Rule(),
                #endregion
                #region 32.50.30.119, 32.50.30.111, 32.50.30.110, 32.50.50, 32.50.50.190
                RuleFor("32.50.30.119", "32.50.30.111", "32.50.30.110", "32.50.50", "32.50.50.190")
                    .WithOrdinalNumber("140")
                    .WithProductName("Мебель медицинская в части: кровати больничной механической, соответствующей коду 120210 вида медицинского изделия в соответствии с НКМИ; кровати больничной стандартной с электроприводом, соответствующей коду 136210 вида медицинского изделия в соответствии с НКМИ; стеллажа для палаты пациента, соответствующего коду 156900 вида медицинского изделия в соответствии с НКМИ; шкафа вытяжного, соответствующего коду 181470 вида медицинского изделия в соответствии с НКМИ; ширмы прикроватной, соответствующей коду 184200 вида медицинского изделия в соответствии с НКМИ; стеллажа общего назначения, соответствующего коду 260470 вида медицинского изделия в соответствии с НКМИ; шкафа для сушки и хранения эндоскопов, соответствующего коду 271740 вида медицинского изделия в соответствии с НКМИ")
                    .WithDecreeOkpd2Code("32.50.30.119", "32.50.30.111", "32.50.30.110", "32.50.50", "32.50.50.190")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithNkmiSpecification("Мебель медицинская в части: кровати больничной механической по НКМИ 120210; кровати больничной стандартной с электроприводом по НКМИ 136210; стеллажа для палаты пациента по НКМИ 156900; шкафа вытяжного по НКМИ 181470; ширмы прикроватной по НКМИ 184200;" +
                        " стеллажа общего назначения по НКМИ 260470; шкафа для сушки и хранения эндоскопов по НКМИ 271740", 
                        "120210", "136210", "156900", "181470", "184200", "260470",  "271740")
                    .WithCompatibilityGroup(Implementations.НацРежимСовместимость.NationalDecreeCompatibilityCheckRuleGroups.Medicine)
                    .WithOriginCountryComments3()
                    .Rule(),
                #endregion
                #region 32.50.50.190
                RuleFor("32.50.50.190")
                    .WithOrdinalNumber("141")
                    .WithProductName("Изделия медицинские, в том числе хирургические, прочие, не включенные в другие группировки (только в отношении медицинских масок)")
                    .WithDecreeOkpd2Code("32.50.50.190")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithSpecification("Только в отношении медицинских масок")
                    .WithCompatibilityGroup(Implementations.НацРежимСовместимость.NationalDecreeCompatibilityCheckRuleGroups.Medicine)
                    .WithOriginCountryComments3()
                    .Rule(),
                #endregion
                #region 32.99.11.130
                RuleFor("32.99.11.130")
                    .WithOrdinalNumber("142")
                    .WithProductName("Аппараты дыхательные автономные")
                    .WithDecreeOkpd2Code("32.99.11.130")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_10)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 32.99.11.140
                RuleFor("32.99.11.140")
                    .WithOrdinalNumber("143")
                    .WithProductName("Одежда защитная огнестойкая")
                    .WithDecreeOkpd2Code("32.99.11.140")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 32.99.11.160
                RuleFor("32.99.11.160")
                    .WithOrdinalNumber("144")
                    .WithProductName("Средства защиты головы и лица (только в отношении медицинских масок)")
                    .WithDecreeOkpd2Code("32.99.11.160")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithSpecification("Только в отношении медицинских масок")
                    .WithOriginCountryComments3()
                    .Rule(),
                #endregion
                #region 32.99.11.190
                RuleFor("32.99.11.190")
                    .WithOrdinalNumber("145")
                    .WithProductName("Уборы головные защитные и средства защиты прочие, не включенные в другие группировки (только в отношении головных уборов из текстильных материалов)")
                    .WithDecreeOkpd2Code("32.99.11.190")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_А_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_В_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithSpecification("Только в отношении головных уборов из текстильных материалов")
                    .WithOriginCountryComments1()
                    .Rule(),
                #endregion
                #region 58.2, 61, 62, 63, 64
                RuleFor("58.2", "61", "62", "63", "64")
                    .WithOrdinalNumber("146")
                    .WithProductName("Программа для электронной вычислительной машины и (или) базы данных")
                    .WithDecreeOkpd2Code("58.2", "61", "62", "63", "64")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_Е_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Ж_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5)
                    .WithSpecification("Программа для электронной вычислительной машины и (или) базы данных")
                    .WithOriginCountryComments5()
                    .Rule(),
                #endregion

                #region 69.20.1
                RuleFor("69.20.1")
                    .WithOrdinalNumber("147")
                    .WithProductName("Аудиторские услуги")
                    .WithDecreeOkpd2Code("69.20.1")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_Б_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .WithSpecification("Аудиторские услуги")
                    .Rule(),
                #endregion
                #region 66.19.91
                RuleFor("66.19.91")
                    .WithOrdinalNumber("148")
                    .WithProductName("Услуги по финансовым консультациям")
                    .WithDecreeOkpd2Code("66.19.91")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_Б_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .Rule(),
                #endregion
                #region 69.20.2
                RuleFor("69.20.2")
                    .WithOrdinalNumber("149")
                    .WithProductName("Услуги в области бухгалтерского учета")
                    .WithDecreeOkpd2Code("69.20.2")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_Б_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .Rule(),
                #endregion
                #region 69.20.3
                RuleFor("69.20.3")
                    .WithOrdinalNumber("150")
                    .WithProductName("Услуги в области налогового консультирования")
                    .WithDecreeOkpd2Code("69.20.3")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_Б_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .Rule(),
                #endregion
                #region 70.22.12
                RuleFor("70.22.12")
                    .WithOrdinalNumber("151")
                    .WithProductName("Услуги консультативные по вопросам финансового управления (кроме вопросов корпоративного налогообложения)")
                    .WithDecreeOkpd2Code("70.22.12")
                    .WithExceptions(NationalDecreeBansCheckRuleException.Подпункт_Б_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5 |
                                NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5)
                    .Rule(),
                #endregion
            };
        }
    }
}
