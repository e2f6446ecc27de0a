/*
 * Runs a fixed set of decree and order validators over one Закупка and merges what each reports
 * into the caller's ValidationResult. The constructor builds each validator once, almost all from
 * the same IКтруLookupService. Validate wraps the purchase in a single ЗакупкаWrapper and calls
 * the validators in a fixed sequence, each through a small method that adds its result. Some of
 * these methods first read the bans already declared on the purchase (ЗапретПо14ст, КодыНПА) and
 * skip the validator when the matching ban is set, so nothing is reported for a ban already in
 * place.
 */
using System.Linq;
using Costs.ПостановленияValidators.Standard.ПостановлениеValidators;
using Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old;
using Costs.Decree;
using Costs.Decree.Постановления;
using Costs.Decree.Models;
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;
using Costs.Domain.ReadonlyСправочники;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.DecreeValidation;

namespace Costs.ПостановленияValidators.Standard
{
    public class ПостановленияValidatorService: IПостановленияValidatorService
    {
        /// <summary>
        /// One instance per decree, created in the constructor and reused on every call to
        /// Validate. Field names do not always match the validator type: постановление587 holds a
        /// Постановление1292Validator and распоряжение737 a Постановление737Validator.
        /// </summary>
        private IПостановлениеValidator постановление3500УИС;
        private IПостановлениеValidator постановление3500ОрганизацииИнвалидов;
        private IПостановлениеValidator приказ126нПриложение1;
        private IПостановлениеValidator приказ126нНпаПриложение1;
        private IПостановлениеValidator приказ126нПриложение2;
        private IПостановлениеValidator постановление656ОЗапретеЗарубежныхТоваров;
        private IПостановлениеValidator постановление102ОбщееДляПВХи1268;
        private IПостановлениеValidator распоряжение737;
        private IПостановлениеValidator распоряжение455р;
        private IПостановлениеValidator распоряжение21р;
        private IПостановлениеValidator постановлениеЕда832;
        private IПостановлениеValidator постановление99;
        private IПостановлениеValidator постановление878;
        private IПостановлениеValidator постановление1289Лекарства;
        private IПостановлениеValidator постановление587;
        private IПостановлениеValidator постановление1236;
        private IПостановлениеValidator постановление1236MayBeCode;
        private IПостановлениеValidator постановление471;
        private IПостановлениеValidator постановление1119;
        private IПостановлениеValidator постановление1221;
        private IПостановлениеValidator постановление616пром;
        private IПостановлениеValidator постановление617;
        private IПостановлениеValidator постановление2571;
        /// <summary>
        /// Held as its concrete type rather than IПостановлениеValidator, but Validate passes it to
        /// the local helper, so it must still convert to that interface.
        /// </summary>
        private readonly DecreeValidation.ПостановлениеValidators.Постановление145_08_02_2017 постановление145_08_02_2017;

        /// <summary>
        /// Validators receive only the КТРУ lookup service, with two exceptions:
        /// Постановление1289Validator takes no arguments, and Постановление145_08_02_2017 also
        /// receives окпд2Service.
        /// </summary>
        public ПостановленияValidatorService(IКтруLookupService ктруLookupService,
            Domain.ReadonlyСправочники.IОкпд2Service окпд2Service)
        {
            постановление3500УИС = new Постановление3500УИСValidator(ктруLookupService);
            постановление3500ОрганизацииИнвалидов = new Постановление3500ОрганизацииИнвалидовValidator(ктруLookupService);
            приказ126нПриложение1 = new Постановление126нValidator(ктруLookupService);
            приказ126нНпаПриложение1 = new Постановление126нНпаValidator(ктруLookupService);
            приказ126нПриложение2 = new Приказ126нПеречень2Validator(ктруLookupService);
            постановление656ОЗапретеЗарубежныхТоваров = new Постановление656Validator(ктруLookupService);
            постановление102ОбщееДляПВХи1268 = new Постановление102ОбщееДляПВХи1268Validator(ктруLookupService);
            распоряжение737 = new Постановление737Validator(ктруLookupService);
            распоряжение455р = new Постановление455рValidator(ктруLookupService);
            распоряжение21р = new Распоряжение21рValidator(ктруLookupService);
            постановлениеЕда832 = new Постановление832Validator(ктруLookupService);
            постановление99 = new Постановление99Validator(ктруLookupService);
            постановление878 = new Постановление878Validator(ктруLookupService);
            постановление1289Лекарства = new Постановление1289Validator();
            постановление587 = new Постановление1292Validator(ктруLookupService);
            постановление1236 = new Постановление1236Validator(ктруLookupService);
            // Both 1236 validators share one lookup service, but each builds its own
            // ПроверкаСпецификацийНаПостановления around a different checker.
            постановление1236MayBeCode = new Постановление1236MayBeCodeValidator(ктруLookupService);
            постановление471 = new Постановление471Validator(ктруLookupService);
            постановление1119 = new Постановление1119Validator(ктруLookupService);
            постановление1221 = new Постановление1221Validator(ктруLookupService);
            постановление616пром = new Постановление616промValidator(ктруLookupService);
            постановление617 = new Постановление617Validator(ктруLookupService);
            постановление2571 = new Постановление2571ДопТребованияValidator(ктруLookupService);
            постановление145_08_02_2017 = new DecreeValidation.ПостановлениеValidators.Постановление145_08_02_2017(ктруLookupService, окпд2Service);
        }

        /// <summary>
        /// Returns nothing and only adds to result. All validators receive the same wrapper, so
        /// each one sees the same view of закупка. The local helper captures закупкаWrapper and
        /// result, so it is declared after the wrapper is built.
        /// </summary>
        public void Validate(Закупка закупка, ValidationResult result)
        {
            var закупкаWrapper = new ЗакупкаWrapper(закупка);
            // Local helper for validators that need no pre-check. Like the named wrappers, it
            // always passes ЗаконEnum.НеУказан and leaves any filtering by law to the validator.
            void ValidateПостановление(IПостановлениеValidator validator) => result.AddFromAnotherValidationResult(validator.Validate(закупкаWrapper, ЗаконEnum.НеУказан));
            ValidateРаспоряжениеПравительства737(закупкаWrapper, result);
            ValidateРаспоряжениеПравительства455р(закупкаWrapper, result);
            ValidateРаспоряжениеПравительства21р(закупкаWrapper, result);
            ValidateПостановление587ОВнесенииИзмененийВПереченьТРУ(закупкаWrapper, result);
            // Runs both 1236 validators under one shared pre-check.
            ValidateПостановление1236(закупкаWrapper, result);
            ValidateПостановление1119ОбОграниченииДопускаОружия(закупкаWrapper, result);
            ValidateПостановление1221(закупкаWrapper, result);
            ValidateПостановление616ОЗапретеИностранныхПромышленныхТоваров(закупкаWrapper, result);
            ValidateПостановление617(закупкаWrapper, result);
            ValidateРаспоряжение471(закупкаWrapper, result);
            ValidateПостановлениеЕда832(закупкаWrapper, result);
            Validate3500ОИ(закупкаWrapper, result);
            Validate3500УИС(закупкаWrapper, result);
            ValidateПриказ126нПриложение1(закупкаWrapper, result);
            ValidateПриказ126нПриложение2(закупкаWrapper, result);
            ValidateПостановление656ОЗапретеИностранныхТоваровМашиностроение(закупкаWrapper, result);
            ValidateПостановлениеПравительства99(закупкаWrapper, result);
            // Постановление878 has no pre-check, so it goes straight through the local helper.
            ValidateПостановление(постановление878);
            ValidateПостановление1289(закупкаWrapper, result);
            ValidateПостановление102ОЗапретеМедицинскихИзделий(закупкаWrapper, result);
            // Постановление145_08_02_2017 likewise has no pre-check and goes through the local
            // helper.
            ValidateПостановление(постановление145_08_02_2017);
            ValidateПостановление2571(закупкаWrapper, result);
        }

        private void ValidateПостановление617(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            result.AddFromAnotherValidationResult(постановление617.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateПостановление616ОЗапретеИностранныхПромышленныхТоваров(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            result.AddFromAnotherValidationResult(постановление616пром.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        /// <summary>
        /// Internal rather than private, so other code in the assembly can run the 1236 checks on
        /// their own. A 1236 ban declared in either ЗапретПо14ст or КодыНПА skips both validators.
        /// Otherwise both run in order and each adds its own result, so one purchase can get two
        /// warnings, one from each checker.
        /// </summary>
        internal void ValidateПостановление1236(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            if (проверяемая.ЗапретПо14ст.УстановленЗапрет1236()) return;
            if (проверяемая.КодыНПА.УстановленЗапрет1236()) return;
            result.AddFromAnotherValidationResult(постановление1236.Validate(проверяемая, ЗаконEnum.НеУказан));
            result.AddFromAnotherValidationResult(постановление1236MayBeCode.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateПостановление587ОВнесенииИзмененийВПереченьТРУ(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            validationResult.AddFromAnotherValidationResult(постановление587.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateПриказ126нПриложение1(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            result.AddFromAnotherValidationResult(приказ126нПриложение1.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateПриказ126нПриложение1ПоНПА(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            result.AddFromAnotherValidationResult(приказ126нНпаПриложение1.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateПриказ126нПриложение2(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            result.AddFromAnotherValidationResult(приказ126нПриложение2.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        /// <summary>
        /// Uses the same two-source pre-check as 1236: a 656 ban declared in ЗапретПо14ст or in
        /// КодыНПА suppresses this validator.
        /// </summary>
        private void ValidateПостановление656ОЗапретеИностранныхТоваровМашиностроение(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            if (проверяемая.ЗапретПо14ст.УстановленЗапрет656()) return;
            if (проверяемая.КодыНПА.УстановленЗапрет656()) return;
            result.AddFromAnotherValidationResult(постановление656ОЗапретеЗарубежныхТоваров.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateРаспоряжение471(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            validationResult.AddFromAnotherValidationResult(постановление471.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        /// <summary>
        /// Only ЗапретПо14ст is consulted here. A 1289 ban recorded only in КодыНПА does not skip
        /// the check, unlike the 656, 832, 1236 and 102 wrappers.
        /// </summary>
        private void ValidateПостановление1289(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            if (проверяемая.ЗапретПо14ст.УстановленЗапрет1289()) return;
            validationResult.AddFromAnotherValidationResult(постановление1289Лекарства.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateПостановлениеПравительства99(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            validationResult.AddFromAnotherValidationResult(постановление99.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateРаспоряжениеПравительства737(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            validationResult.AddFromAnotherValidationResult(распоряжение737.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateРаспоряжениеПравительства455р(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            validationResult.AddFromAnotherValidationResult(распоряжение455р.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateРаспоряжениеПравительства21р(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            validationResult.AddFromAnotherValidationResult(распоряжение21р.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        /// <summary>
        /// A ban declared in either source skips the 832 validator; otherwise its result is merged
        /// as usual.
        /// </summary>
        private void ValidateПостановлениеЕда832(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            if (проверяемая.ЗапретПо14ст.УстановленЗапрет832()) return;
            if (проверяемая.КодыНПА.УстановленЗапрет832()) return;

            validationResult.AddFromAnotherValidationResult(постановлениеЕда832.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        /// <summary>
        /// Internal, like the 1236 and 102 wrappers, so it can be called from elsewhere in the
        /// assembly; it has no pre-check.
        /// </summary>
        internal void Validate3500УИС(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            result.AddFromAnotherValidationResult(постановление3500УИС.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void Validate3500ОИ(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            result.AddFromAnotherValidationResult(постановление3500ОрганизацииИнвалидов.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        /// <summary>
        /// Internal. A declared 102 ban in ЗапретПо14ст or КодыНПА skips the validator, which is
        /// held in the field постановление102ОбщееДляПВХи1268.
        /// </summary>
        internal void ValidateПостановление102ОЗапретеМедицинскихИзделий(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            if (проверяемая.ЗапретПо14ст.УстановленЗапрет102()) return;
            if (проверяемая.КодыНПА.УстановленЗапрет102()) return;
            validationResult.AddFromAnotherValidationResult(постановление102ОбщееДляПВХи1268.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateПостановление1119ОбОграниченииДопускаОружия(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            validationResult.AddFromAnotherValidationResult(постановление1119.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateПостановление1221(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            validationResult.AddFromAnotherValidationResult(постановление1221.Validate(проверяемая, ЗаконEnum.НеУказан));
        }

        private void ValidateПостановление2571(IИнформацияОЗакупке проверяемая, ValidationResult validationResult)
        {
            validationResult.AddFromAnotherValidationResult(постановление2571.Validate(проверяемая, ЗаконEnum.НеУказан));
        }
    }
}
