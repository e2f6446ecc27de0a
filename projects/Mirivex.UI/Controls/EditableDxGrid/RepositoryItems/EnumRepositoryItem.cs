using System;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Mirivex.Clr.Standard;
using Mirivex.Controls.ControlWrappers;

namespace Mirivex.Controls.EditableDxGrid.RepositoryItems
{
    /// <summary>
    /// Combo-box cell editor listing the values of TEnum, with a Delete button that raises
    /// ClearClicked instead of clearing the value itself.
    /// </summary>
    class EnumRepositoryItem<TEnum> : RepositoryItemComboBox where TEnum : struct, IComparable
    {
        private readonly Func<TEnum, bool> exclude;
        private readonly Func<TEnum?, string> valueToStringConverter;

        /// <summary>
        /// Конструктор ячейки в таблице для выбора перечислений enum из комбобокса.
        /// </summary>
        /// <param name="exclude"> Функция определяющая, какие enum выбрать, а какие нет</param>
        /// <param name="valueToStringConverter"> Какие значения выводить в комбобокс </param>
        /// <param name="allowNull"> Разрешено ли удалять enum из ячейки через кнопку внутри </param>
        public EnumRepositoryItem(Func<TEnum, bool> exclude, 
            Func<TEnum?, string> valueToStringConverter = null, bool allowNull = true)
        {
            // The generic constraint cannot require an enum, so the check is done at run time.
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("TEnum must be enum");
            }
            this.exclude = exclude;
            this.valueToStringConverter = valueToStringConverter;
            this.ButtonClick += OnButtonClick;

            this.AllowMouseWheel = false;
            this.AllowNullInput = allowNull ?  DefaultBoolean.True : DefaultBoolean.False;
            this.NullText = "не выбрано";
            // Typing is turned off, so a value can only come from the list.
            this.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.DropDownRows = 9;

            this.Buttons.Add(new EditorButton { Kind = ButtonPredefines.Delete });
        }

        /// <summary>
        /// Обработка кнопки очистки значения
        /// </summary>
        private void OnButtonClick(object sender, ButtonPressedEventArgs args)
        {
            if (args.Button.Kind == ButtonPredefines.Delete)
            {
                // The value is not reset here; a subscriber to ClearClicked must clear the bound
                // value.
                this.ClearClicked(sender, new EventArgs());
            }
        }

        /// <summary>
        /// При загрузке в элемент сразу заполняем значения.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // The list is filled when the editor is loaded, so values excluded later only take
            // effect after Fill is called again.
            this.Fill();
        }

        /// <summary>
        /// Функция заполнения выпадающего списка
        /// </summary>
        public void Fill()
        {
            this.Items.Clear();
            // The exclude predicate is called with no null check, so passing null throws here.
            var enums = EnumHelper<TEnum>.GetValueList().Where(x => !this.exclude(x)).Select(
                x => new EnumElementWrapper<TEnum>(x, this.valueToStringConverter)).ToList();
            this.Items.AddRange(enums);
        }

        public EventHandler ClearClicked = (a, b) => { };
    }
}
