/*
 * Checks the goods code an entity carries against the classifier it declares: KTRU, OKPD2 or old
 * OKPD. The save path finds the procurement law from the purchase method and passes it to a
 * per-classifier check. The export path takes no law, so no exemption applies there. Both paths
 * rely on Окпд2илиКтруFormat to parse the detail level, test the KTRU pattern and look codes up in
 * the current directory.
 */
using Costs.Decree.Dictionary;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    /// <summary>
    /// Checks the goods classification code of an entity; saving only produces warnings, while
    /// export produces errors for a missing code, a bad format or too little detail.
    /// </summary>
    public static class КлассификаторКодаValidationHelper
    {
        /// <summary>
        /// Which field is read depends on the classifier: KTRU uses the КТРУ field, while both OKPD
        /// variants use the ОКПД field. A null entity throws when the classifier is read.
        /// </summary>
        public static ValidationResult ValidateForSave(IEntityWithКлассификаторКода entity, СпособЗакупки способЗакупки)
        {
            // With no purchase method the law falls back to the enum default, so the 223-FZ
            // exemptions below do not apply.
            var законЗакупки = способЗакупки?.Закон ?? default(Закон);
            var result = new ValidationResult();
            // A classifier value outside these three cases adds nothing here.
            switch (entity.КлассификаторКода)
            {
                case КлассификаторКода.КТРУ:
                    result.AddFromAnotherValidationResult(ValidateКТРУForSave(entity.КТРУ, законЗакупки));
                    break;
                case КлассификаторКода.ОКПД2:
                    result.AddFromAnotherValidationResult(ValidateОКПД2ForSave(entity.ОКПД, законЗакупки));
                    break;
                case КлассификаторКода.ОКПД:
                    result.AddFromAnotherValidationResult(ValidateОКПДForSave(entity.ОКПД, законЗакупки));
                    break;
            }

            // Warns when an OKPD2 code has children in the directory, meaning a more detailed code
            // could be chosen.
            if (entity.КлассификаторКода == КлассификаторКода.ОКПД2 && !string.IsNullOrWhiteSpace(entity.ОКПД)
                && Окпд2илиКтруFormat.ЕстьПотомкиОКПД2(entity.ОКПД))
            {
                // This check runs on top of ValidateОКПД2ForSave and ignores both the law and the
                // medicine exemption. An OKPD2 code that has children can therefore warn here even
                // under 223-FZ.
                result.AddWarning($"ОКПД2 ({entity.ОКПД}) должен указываться с максимально возможным уровнем детализации");
            }
            return result;
        }

        /// <summary>
        /// The steps are ordered so each one depends on the last. A missing code stops the check,
        /// and a code whose level cannot be parsed gets only the format warning. Depth and
        /// directory checks run only once a level is known.
        /// </summary>
        static ValidationResult ValidateОКПДForSave(string окпд, Закон закон)
        {
            var result = new ValidationResult();
            if (окпд.IsNullOrEmpty())
            {
                // Under 223-FZ an empty code is allowed without warning.
                if (закон != Закон.ФЗ_223)
                    result.AddWarning("Укажите ОКПД2 или КТРУ");
            }
            else
            {
                // A null level means the code did not match any recognised OKPD level pattern.
                var level = Окпд2илиКтруFormat.GetОкпдLevel(окпд);
                if (!level.HasValue)
                    result.AddWarning("Неверный формат ОКПД");
                else
                {
                    // The code must be at category level or deeper, except under 223-FZ.
                    if (!Окпд2илиКтруFormat.РавенИлиВключает(ОКПДLevel.Категория, level.Value)
                        && закон != Закон.ФЗ_223)
                        result.AddWarning("Ожидается детализация ОКПД до категории или подкатегории");

                    // The directory lookup ignores the law and the depth result, so a shallow code
                    // missing from the directory gets two warnings.
                    if (!Окпд2илиКтруFormat.ОкпдЕстьВСправочнике(окпд))
                        result.AddWarning("ОКПД отсутсвует в актуальном справочнике");
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same steps as ValidateОКПДForSave, but checks against the OKPD2 directory
        /// and puts the code into its messages.
        /// </summary>
        static ValidationResult ValidateОКПД2ForSave(string окпд, Закон закон)
        {
            var result = new ValidationResult();
            if (окпд.IsNullOrEmpty())
            {
                if (закон != Закон.ФЗ_223)
                    result.AddWarning("Укажите ОКПД2 или КТРУ");
            }
            else
            {
                var level = Окпд2илиКтруFormat.GetОкпдLevel(окпд);
                if (!level.HasValue)
                    result.AddWarning("Неверный формат ОКПД2 (" + окпд + ")");
                else
                {
                    // Medicine codes are also exempt from the depth requirement.
                    if (!Окпд2илиКтруFormat.РавенИлиВключает(ОКПДLevel.Категория, level.Value)
                        && !IsЛекарство(окпд)
                        && закон != Закон.ФЗ_223)
                        result.AddWarning("Ожидается детализация ОКПД2 (" + окпд + ") до категории или подкатегории");

                    if (!Окпд2илиКтруFormat.Окпд2ЕстьВСправочнике(окпд))
                        result.AddWarning("ОКПД2 (" + окпд + ") отсутсвует в актуальном справочнике. Проверка на постановления может быть некорректна");
                }
            }

            return result;
        }

        /// <summary>
        /// KTRU is checked only for presence and pattern; no depth or directory check is made for
        /// it.
        /// </summary>
        static ValidationResult ValidateКТРУForSave(string ктру, Закон закон)
        {
            var result = new ValidationResult();
            if (ктру.IsNullOrEmpty())
            {
                if (закон != Закон.ФЗ_223)
                    result.AddWarning("Укажите ОКПД2 или КТРУ");
            }
            else if (!Окпд2илиКтруFormat.IsValidКТРУ(ктру))
                result.AddWarning($"Неверный формат КТРУ ({ктру}). Должен быть: 'XX.XX.XX.XXX-XXXXX', где X - любая цифра");

            return result;
        }

        /// <summary>
        /// Tests for a prefix match against Окпд2илиКтруFormat.КодЛекарства. Both the OKPD2 save
        /// check and the OKPD2 export check use it to skip the depth rule.
        /// </summary>
        public static bool IsЛекарство(string код)
        {
            // A null code is treated as empty, so it is never a medicine code.
            return (код ?? "").StartsWith(Окпд2илиКтруFormat.КодЛекарства);
        }

        /// <summary>
        /// A classifier outside the three cases gives an empty result, which counts as passing
        /// export.
        /// </summary>
        public static ValidationResult ValidateForExport(this IEntityWithКлассификаторКода entity)
        {
            var result = new ValidationResult();
            switch (entity.КлассификаторКода)
            {
                case КлассификаторКода.КТРУ:
                    result.AddFromAnotherValidationResult(ValidateКТРУForExport(entity.КТРУ));
                    break;
                case КлассификаторКода.ОКПД2:
                    result.AddFromAnotherValidationResult(ValidateОКПД2ForExport(entity.ОКПД));
                    break;
                case КлассификаторКода.ОКПД:
                    result.AddFromAnotherValidationResult(ValidateОКПДForExport(entity.ОКПД));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Unlike the OKPD2 export check, there is no medicine exemption here. A shallow medicine
        /// code still fails with an error.
        /// </summary>
        static ValidationResult ValidateОКПДForExport(string окпд)
        {
            var result = new ValidationResult();
            if (окпд.IsNullOrEmpty())
                result.AddError("Укажите ОКПД");
            else
            {
                var level = Окпд2илиКтруFormat.GetОкпдLevel(окпд);
                if (!level.HasValue)
                    result.AddError("Неверный формат ОКПД (" + окпд + ")");
                else
                {
                    if (!Окпд2илиКтруFormat.РавенИлиВключает(ОКПДLevel.Категория, level.Value))
                        result.AddError("Ожидается детализация ОКПД (" + окпд + ") до категории или подкатегории");

                    if (!Окпд2илиКтруFormat.ОкпдЕстьВСправочнике(окпд))
                        result.AddWarning("ОКПД (" + окпд + ") отсутсвует в актуальном справочнике");
                }
            }

            return result;
        }

        /// <summary>
        /// The required depth can be set by the caller; it defaults to category.
        /// </summary>
        public static ValidationResult ValidateОКПД2ForExport(this string окпд, ОКПДLevel допустимыйУровеньДетализации = ОКПДLevel.Категория)
        {
            // A missing or unparsable code fails with a single error. The later checks need a
            // parsed level.
            var result = new ValidationResult();
            if (окпд.IsNullOrEmpty())
                result.AddError("Укажите ОКПД2");
            else
            {
                var level = Окпд2илиКтруFormat.GetОкпдLevel(окпд);
                if (!level.HasValue)
                    result.AddError("Неверный формат ОКПД2 (" + окпд + ")");
                else
                {
                    // The required level comes first and the code's actual level second. With the
                    // default Категория, a code parsed at a coarser level fails unless it is a
                    // medicine code. A caller can pass a different required level to tighten or
                    // relax this rule.
                    if (!Окпд2илиКтруFormat.РавенИлиВключает(допустимыйУровеньДетализации, level.Value)
                        && !IsЛекарство(окпд))
                        result.AddError($"Ожидается детализация ОКПД2 ({окпд}) до уровня \"{допустимыйУровеньДетализации}\" или ниже");

                    // Absence from the directory stays a warning even on export. A code that fails
                    // this lookup still exports as long as it passed the format and depth checks.
                    if (!Окпд2илиКтруFormat.Окпд2ЕстьВСправочнике(окпд))
                        result.AddWarning("ОКПД2 (" + окпд + ") отсутсвует в актуальном справочнике. Проверка на постановления может быть некорректна");
                }
            }

            return result;
        }

        /// <summary>
        /// Both failures are errors. As on save, no directory lookup is made for KTRU.
        /// </summary>
        static ValidationResult ValidateКТРУForExport(string ктру)
        {
            var result = new ValidationResult();
            if (ктру.IsNullOrEmpty())
                result.AddError("Укажите КТРУ");
            else if (!Окпд2илиКтруFormat.IsValidКТРУ(ктру))
                result.AddError("Неверный формат КТРУ (" + ктру + "). Должен быть: 'XX.XX.XX.XXX-XXXXX', где X - любая цифра");

            return result;
        }
    }
}
