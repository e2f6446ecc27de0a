using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;

namespace Costs.Controls {
    /// <summary>
    /// Текстовое поле, по правому краю которого расположена кнопка выбора путём нажатия многоточия "..."
    /// </summary>
    public class TextEditButton : ButtonEdit {
        public event EventHandler EllipsisClick;
        public event EventHandler ClearClick;

        /// <summary>
        /// The Ellipsis button is added first and the Delete button second, which sets their order
        /// on the right edge.
        /// </summary>
        public TextEditButton() {
            // кнопка со ссылкой выбора многоточие "..."
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
            // кнопка со ссылкой очистки
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete));

            ButtonClick += TextEditButton_ButtonClick;
        }

        /// <summary>
        /// Only Ellipsis and Delete buttons raise events; clicks on any other button added later
        /// are ignored here.
        /// </summary>
        private void TextEditButton_ButtonClick(object sender, ButtonPressedEventArgs e) {
            if (e.Button.Kind == ButtonPredefines.Ellipsis) {
                EllipsisClick?.Invoke(this, EventArgs.Empty);
            }
            else if (e.Button.Kind == ButtonPredefines.Delete) {
                ClearClick?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
