using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;

namespace Costs.Domain.СообщенияВалидации
{
    /// <summary>
    /// Результат верификации ЦОД
    /// </summary>
    public class CostsValidationResult : ValidationResult
    {
        /// <summary>
        /// Источник сообщений
        /// </summary>
        public ValidationMessageSource MessageSource { get; set; }

        /// <summary>
        /// Источник сущность
        /// </summary>
        public EntityValidationSubjectType SubjectType { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public CostsValidationResult() : this(ValidationMessageSource.Unknown, EntityValidationSubjectType.Unknown)
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="validationResult"></param>
        /// <param name="messageSource"></param>
        /// <param name="subjectType"></param>
        public CostsValidationResult(ValidationResult validationResult,
            ValidationMessageSource messageSource = ValidationMessageSource.Unknown,
            EntityValidationSubjectType subjectType = EntityValidationSubjectType.Unknown) : this(messageSource, subjectType)
        {
            // Messages from the supplied result are copied into this one after MessageSource and
            // SubjectType are set by the chained constructor.
            this.AddFromAnotherValidationResult(validationResult);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="messageSource"></param>
        /// <param name="subjectType"></param>
        public CostsValidationResult(ValidationMessageSource messageSource,
            EntityValidationSubjectType subjectType = EntityValidationSubjectType.Unknown)
        {
            MessageSource = messageSource;
            SubjectType = subjectType;
        }
    }

    /// <summary>
    /// Результаты верификации
    /// </summary>
    public class CostsValidationResults
    {
        /// <summary>
        /// Результаты, распарсенные по группам
        /// </summary>
        public List<CostsValidationResult> Results { get; set; }

        /// <summary>
        /// Неявная конвертация
        /// </summary>
        public static implicit operator ValidationResult(CostsValidationResults costsValidationResults)
        {
            // The conversion flattens all groups into one result and drops source and subject
            // information. It fails if Results has been set to null.
            var ret = new ValidationResult();
            foreach (var cvr in costsValidationResults.Results) ret.AddFromAnotherValidationResult(cvr);
            return ret;
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public CostsValidationResults()
        {
            Results = new List<CostsValidationResult>();
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public CostsValidationResults(ValidationResult vr)
        {
            Results = new List<CostsValidationResult>
            {
                new CostsValidationResult(vr, ValidationMessageSource.Unknown, EntityValidationSubjectType.Unknown)
            };
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public CostsValidationResults(IEnumerable<CostsValidationResult> results)
        {
            // The sequence is materialised once, so later changes to the source collection do not
            // affect Results.
            this.Results = results.ToList();
        }

        /// <summary>
        /// Есть ли ошибки
        /// </summary>
        public bool HasErrorsOrWarnings() => this.Results.Any(x => x.HasErrorsOrWarnings());

        /// <summary>
        /// Есть ли ошибки
        /// </summary>
        public bool HasErrors() => this.Results.Any(x => x.HasErrors());

        /// <summary>
        /// Добавить
        /// </summary>
        public void Add(CostsValidationResult cvr) => Results.Add(cvr);

        /// <summary>
        /// Добавить
        /// </summary>
        public void Add(CostsValidationResults cvrs) => Results.AddRange(cvrs.Results);

        /// <summary>
        /// Добавить
        /// </summary>
        public void Add(ValidationResult validationResult,
            ValidationMessageSource src = ValidationMessageSource.Unknown,
            EntityValidationSubjectType subject = EntityValidationSubjectType.Unknown) => Results.Add(new CostsValidationResult(validationResult, src, subject));

        /// <summary>
        /// Простой способ получения ошибки
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static CostsValidationResults Error(string message)
        {
            var vr = new ValidationResult();
            vr.AddError(message);
            var cvr = new CostsValidationResults();
            cvr.Add(new CostsValidationResult(vr, ValidationMessageSource.Unknown, EntityValidationSubjectType.Unknown));
            return cvr;
        }

        /// <summary>
        /// Упрощение внутренней структуры
        /// </summary>
        public void Simplify()
        {
            // Groups without errors or warnings are removed, which keeps only the groups that
            // carry messages.
            Results.RemoveAll(x => !x.HasErrorsOrWarnings());
        }
    }

    /// <summary>
    /// Основной класс - единица результатов верификации ЦОД
    /// </summary>
    public class EntityValidationMessage
    {
        /// <summary>
        /// Источник сообщений
        /// </summary>
        public ValidationMessageSource MessageSource;

        /// <summary>
        /// Тип сообщения
        /// </summary>
        public EntityValidationMessageSeverity Severity;

        /// <summary>
        /// Текст сообщения
        /// </summary>
        public string Text;

        /// <summary>
        /// Код сообщения
        /// </summary>
        public string MessageCode;

        /// <summary>
        /// Код сообщения в постановлении
        /// </summary>
        public string DecreeCode;

        /// <summary>
        /// Субъект сообщения
        /// </summary>
        public EntityValidationMessageSubjectInfo SubjectInfo;

        /// <summary>
        /// Пустой конструктор
        /// </summary>
        public EntityValidationMessage()
        {
        }
    }

    /// <summary>
    /// Описание субъекта сообщения
    /// </summary>
    public class EntityValidationMessageSubjectInfo
    {
        /// <summary>
        /// Тип сущности
        /// </summary>
        public EntityValidationSubjectType SubjectType;

        /// <summary>
        /// Описание сущности из данных
        /// </summary>
        public string SubjectDescription { get; }

        /// <summary>
        /// Переопределение <see cref="Object.Equals(object)"/>
        /// </summary>
        public override bool Equals(object obj)
        {
            var subjObj = obj as EntityValidationMessageSubjectInfo;
            if (null == subjObj) return false;
            // Equality uses both type and description, while the hash uses the description only.
            // This stays consistent because equal objects always share a description.
            return subjObj.SubjectType == this.SubjectType &&
                   subjObj.SubjectDescription == this.SubjectDescription;
        }

        /// <summary>
        /// Переопределение <see cref="Object.GetHashCode()"/>
        /// </summary>
        public override int GetHashCode() => this.SubjectDescription?.GetHashCode() ?? 0;
    }
}
