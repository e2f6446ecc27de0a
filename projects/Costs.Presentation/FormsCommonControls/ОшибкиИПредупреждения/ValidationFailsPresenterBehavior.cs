/*
 * Turns entity validation results into display rows. Each entity whose result has errors or
 * warnings becomes one row holding the entity, a caption and its messages. Captions prefix the
 * entity's text with a readable title taken from a fixed type-to-title map filled in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения
{
    /// <summary>
    /// Формирует строки ошибок и предупреждений для отображения
    /// </summary>
    class ValidationFailsPresenterBehavior
    {
        public ValidationFailsPresenterBehavior()
        {
            // The map must be filled before any caption is built, since GetEntityTitle reads it.
            InitNames();
        }

        /// <summary>
        /// Keys are exact runtime types, so a subclass of a mapped type gets no title.
        /// </summary>
        Dictionary<Type, string> typeNames = new Dictionary<Type, string>();

        void InitNames()
        {
            typeNames.Add(typeof(Заказчик), "Заказчик");
            typeNames.Add(typeof(Закупка), "Закупка");
            typeNames.Add(typeof(ИсточникФинансирования), "Источник финансирования");
            typeNames.Add(typeof(ОтветственноеЛицо), "Ответственное лицо");
        }

        string GetEntityTitle(IEntity entity)
        {
            Type entityType = Maybe.With(entity, x => x.GetType());
            if (entityType != null && typeNames.ContainsKey(entityType))
                return typeNames[entityType];
            return null;
        }

        string GetEntityCaption(IEntity entity)
        {
            // A null entity yields an empty caption.
            if (entity == null)
                return string.Empty;
            string title = GetEntityTitle(entity);
            // For example, a Закупка whose ToString is "X" becomes "Закупка: X", while an unmapped
            // type gives just "X".
            if (title == null)
                return entity.ToString();
            else
                return $"{title}: {entity}";
        }

        public List<ValidationInfoRow> GetValidationFailItems(ValidationFailsResult failList)
        {
            return GetValidationFailItems(failList.EntitiesValidationResults);
        }

        public List<ValidationInfoRow> GetValidationFailItems(IEnumerable<EntityValidationResult> failList)
        {
            List<ValidationInfoRow> infoRows = new List<ValidationInfoRow>();
            foreach (var entityValidationResult in failList)
            {
                if (entityValidationResult.ValidationResult.HasErrorsOrWarnings())
                {
                    List<MessageInfo> messages = new List<MessageInfo>();
                    // Errors keep their codes, warnings carry only text, and all errors come
                    // before all warnings.
                    messages.AddRange(entityValidationResult.ValidationResult.Errors.Select(x => MessageInfo.ErrorWithCode(x.ErrorCode, x.Message)));
                    messages.AddRange(entityValidationResult.ValidationResult.Warnings.Select(x => MessageInfo.Warning(x.Message)));
                        
                    infoRows.Add(new ValidationInfoRow(entityValidationResult.Entity, GetEntityCaption(entityValidationResult.Entity), messages));
                }
            }
            // Rows keep input order; input with no errors or warnings gives an empty list.
            return infoRows;
        }
    }
}
