/*
 * Binds one preference or requirement to properties of ПреференцииИТребования by name. The
 * constructor and builder methods take lambda expressions, keep only the names of the selected
 * members and return the same instance, so calls can be chained. The getters, Set and IsSet later
 * read or write those members on a given ПреференцииИТребования instance through reflection, using
 * the stored names. One binding can therefore serve any number of instances. A member left unbound
 * makes its getter return null and makes Set skip it.
 */
using Costs.Domain.Закупки;
using Mirivex.Clr;
using System;
using System.Linq.Expressions;

namespace Costs.Domain
{
    /// <summary>
    /// Инструменты описания требований к участникам закупки
    /// </summary>
    class PreferenceBinding
    {
        /// <summary>
        /// Поле типа bool, хранит признак выбора
        /// </summary>
        public string PrefMember { get; private set; }
        /// <summary>
        /// Строковое поле, хранит комментарий
        /// </summary>
        public string ContentMember { get; private set; }
        /// <summary>
        /// Нумерическое поле, хранит выбранное значение в связанном списке
        /// </summary>
        public string ValueMember { get; private set; }
        /// <summary>
        /// Строковое поле, хранит выбранное значение в связанном списке
        /// </summary>
        public string StringValueMember { get; private set; }
        /// <summary>
        /// Текст пояснения для пользователя
        /// </summary>
        public string DescriptionText { get; private set; }
        /// <summary>
        /// Defaults to 2000. Nothing in this class reads the value; it is only carried for callers.
        /// </summary>
        public int MaxCommentLength { get; set; } = 2000;
        /// <summary>
        /// Короткое пояснение для просмотра на PDF формах
        /// </summary>
        public string CompactDescription { get; set; }
        /// <summary>
        /// Ссылка на более подробное пояснение к требованию
        /// </summary>
        public string Link { get; set; }
        /// <summary>
        /// Требуется числовое значение
        /// </summary>
        [Obsolete("Больше не поддерживается")]
        public bool NeedReqValue { get; set; }
        /// <summary>
        /// Числовое поле, хранит требуемое числовое значение
        /// </summary>
        [Obsolete("Больше не поддерживается")]
        public string ReqValueMember { get; set; }

        /// <summary>
        /// These optional publication-date bounds are only stored here and set through the two
        /// fluent setters below. Nothing in this class compares dates with them.
        /// </summary>
        public DateTime? ДатаПубликацииFrom { get; set; }
        public DateTime? ДатаПубликацииBefore { get; set; }

        public PreferenceBinding(Expression<Func<ПреференцииИТребования, bool>> member)
        {
            // Only the name of the selected member is stored. IsSet and Set later look the member
            // up by this name on each instance passed to them.
            PrefMember = ReflectionHelper.GetMemberInfo(member).Name;
        }

        public PreferenceBinding Content(Expression<Func<ПреференцииИТребования, string>> member)
        {
            // A null expression leaves any previously bound name unchanged, so the call does
            // nothing rather than fail.
            if (member != null)
            {
                ContentMember = ReflectionHelper.GetMemberInfo(member).Name;
            }
            return this;
        }
        public PreferenceBinding SetДатаПубликацииFrom(DateTime date)
        {
            ДатаПубликацииFrom = date;
            return this;
        }
        public PreferenceBinding SetДатаПубликацииBefore(DateTime date)
        {
            ДатаПубликацииBefore = date;
            return this;
        }

        [Obsolete("Больше не поддерживается")]
        public PreferenceBinding ReqValue(Expression<Func<ПреференцииИТребования, decimal?>> member)
        {
            if (member != null)
            {
                ReqValueMember = ReflectionHelper.GetMemberInfo(member).Name;
                NeedReqValue = true;
            }
            return this;
        }

        /// <summary>
        /// Replaces the text outright, so a later call overwrites an earlier one.
        /// </summary>
        public PreferenceBinding Description(string text)
        {
            DescriptionText = text;
            return this;
        }

        public PreferenceBinding Value(Expression<Func<ПреференцииИТребования, int?>> member)
        {
            if (member != null)
            {
                ValueMember = ReflectionHelper.GetMemberInfo(member).Name;
            }
            return this;
        }

        public PreferenceBinding StringValue(Expression<Func<ПреференцииИТребования, string>> member)
        {
            if (member != null)
            {
                StringValueMember = ReflectionHelper.GetMemberInfo(member).Name;
            }
            return this;
        }

        public string GetContent(ПреференцииИТребования планирование)
        {
            // Returns null without touching the instance when no content member was bound.
            // Otherwise the value found by name is cast to string.
            return ContentMember == null
                ? null
                : (string)ReflectionHelper.GetPropertyOrFieldValue(планирование, ContentMember);
        }

        public int? GetValue(ПреференцииИТребования планирование)
        {
            // The cast to int? accepts either a boxed int or null from the lookup.
            return ValueMember == null
                ? (int?)null
                : (int?)ReflectionHelper.GetPropertyOrFieldValue(планирование, ValueMember);
        }

        [Obsolete("Больше не поддерживается")]
        public decimal? GetReqValue(ПреференцииИТребования планирование)
        {
            return ReqValueMember == null
                ? (decimal?)null
                : (decimal?)ReflectionHelper.GetPropertyOrFieldValue(планирование, ReqValueMember);
        }

        public string GetStringValue(ПреференцииИТребования планирование)
        {
            return StringValueMember == null
                ? null
                : (string)ReflectionHelper.GetPropertyOrFieldValue(планирование, StringValueMember);
        }

        [Obsolete("Больше не поддерживается")]
        public void Set(ПреференцииИТребования планирование, string content, int? value, string stringValue, decimal? reqValue = null)
        {
            // The flag member is set to true unconditionally, so Set always marks the item as
            // chosen, even when every other argument is empty.
            ReflectionHelper.SetPropertyOrFieldValue(планирование, PrefMember, true);
            // Each optional value is written only when it is non-empty and its member is bound. An
            // empty content string or a null value leaves the existing value on the instance
            // untouched rather than clearing it.
            if (!content.IsNullOrEmpty() && ContentMember != null)
            {
                ReflectionHelper.SetPropertyOrFieldValue(планирование, ContentMember, content);
            }
            if (value != null && ValueMember != null)
            {
                ReflectionHelper.SetPropertyOrFieldValue(планирование, ValueMember, value.Value);
            }
            if (reqValue != null && ReqValueMember != null)
            {
                ReflectionHelper.SetPropertyOrFieldValue(планирование, ReqValueMember, reqValue);
            }
            if (!stringValue.IsNullOrEmpty() && StringValueMember != null)
            {
                ReflectionHelper.SetPropertyOrFieldValue(планирование, StringValueMember, stringValue);
            }
        }

        public bool IsSet(ПреференцииИТребования планирование)
        {
            // Reads the flag by name. The constructor bound it from a bool-typed expression, so
            // the cast expects a bool value.
            return (bool)ReflectionHelper.GetPropertyOrFieldValue(планирование, PrefMember);
        }
    }
}
