/*
 * Collects key items into a hash set and turns them into ОплатаDtoUniqueKeySettings. Items can be
 * added ready-made, from a member expression, or from DTOs that name members as strings. Since
 * items match by member, adding the same member again replaces its earlier NullTreatment, so the
 * last call wins. Build hands over the set, and the settings copy it.
 */
using Costs.Domain.Services.Interfaces.ИмпортОплат;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Mirivex.Clr;

namespace Costs.Tools.Core.ИмпортОплат
{
	/// <summary>
	/// Строитель ОплатаDtoUniqueKeySettings
	/// </summary>
	public class ОплатаDtoUniqueKeySettingsBuilder
    {
        private readonly ISet<ОплатаDtoUniqueKeySettingsItem> _items = new HashSet<ОплатаDtoUniqueKeySettingsItem>();

        /// <summary>
        /// Добавление элемента
        /// </summary>
        public ОплатаDtoUniqueKeySettingsBuilder AddMember(ОплатаDtoUniqueKeySettingsItem item)
        {
            // HashSet.Add does nothing when an equal item is already present. Without Remove,
            // adding a member first with Error and then with another treatment would keep Error.
            _items.Remove(item);
            _items.Add(item);
            return this;
        }

        /// <summary>
        /// Добавление элемента
        /// </summary>
        public ОплатаDtoUniqueKeySettingsBuilder AddMember<T>(Expression<Func<ОплатаDto, T>> member,
            NullTreatment nullTreatment)
        {
            var item = new ОплатаDtoUniqueKeySettingsItem(member.GetMemberInfo(), nullTreatment);
            return AddMember(item);
        }

        /// <summary>
        /// Добавление элементов по их DTO
        /// </summary>
        /// <param name="dtos">DTO элементов</param>
        public ОплатаDtoUniqueKeySettingsBuilder AddDtoMembers(IEnumerable<ОплатаDtoUniqueKeySettingsItemDto> dtos)
        {
            var type = typeof(ОплатаDto);
            // Null DTOs are skipped. Each name is looked up among the public instance properties
            // and fields of ОплатаDto. Single throws when nothing matches, for example on a
            // misspelled name; DTOs processed before that point stay in the builder.
            foreach (var dto in dtos.WithEnumerable().Where(x => x != null).Select(
                    dto => new ОплатаDtoUniqueKeySettingsItem(
                        type.GetMember(dto.Member, MemberTypes.Property | MemberTypes.Field,
                            BindingFlags.Public | BindingFlags.Instance).Single(), dto.NullTreatment)))
            {
                AddMember(dto);
            }

            return this;
        }

        /// <summary>
        /// Строит экземпляр ОплатаDtoUniqueKeySettings
        /// </summary>
        public ОплатаDtoUniqueKeySettings Build()
        {
            // Settings built here are unaffected by later AddMember calls, because the constructor
            // copies the set into its own list.
            return new ОплатаDtoUniqueKeySettings(_items);
        }
    }
}
