/*
 * Builds the help page in code: a top column of four read-only text boxes and, below it, a
 * scrolling panel of sixteen fixed-size buttons. Every box and button is kept in a public field,
 * which is how outside code reaches them: it fills the boxes' text and subscribes to the buttons'
 * clicks. The order of the AddInfo and AddButton calls is the order on screen.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.MainForm
{
    /// <summary>
    /// The backstage "Помощь" page: what the program is (name, version, build, copyright) and the buttons that lead to
    /// help, news, support and remote-assistance tools. The main form subscribes to the buttons.
    /// </summary>
    public class ПомощьControl : XtraUserControl
    {
        /// <summary>
        /// The four boxes start empty; nothing in this class sets their text.
        /// </summary>
        public TextEdit textEditЭкономЭксперт;
        public TextEdit textEditВерсияПрограммы;
        public TextEdit textEditСборка;
        public TextEdit textEditCopyright;

        /// <summary>
        /// Captions are set in the constructor and some differ from their field names, so callers
        /// must go by the field, not by the caption.
        /// </summary>
        public SimpleButton simpleButtonИнструкция;
        public SimpleButton simpleButtonНовости;
        public SimpleButton buttonИсторияИзменений;
        public SimpleButton simpleButtonСтатьиИПамятки;
        public SimpleButton simpleButtonШаблоныДокументов;
        public SimpleButton simpleButtonВебинары;
        public SimpleButton simpleButtonВопросыЭксперту;
        public SimpleButton simpleButtonКонтурНорматив;
        public SimpleButton simpleButtonТГПолезныеМатериалы;
        public SimpleButton simpleButtonТГОбменОпытом;
        public SimpleButton simpleButtonВконтакте;
        public SimpleButton simpleButtonЧат;
        public SimpleButton simpleButtonОбратнаяСвязь;
        public SimpleButton simpleButtonAssistant;
        public SimpleButton simpleButtonAeroadmin;
        public SimpleButton simpleButtonRudesktop;

        public ПомощьControl()
        {
            var about = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            textEditЭкономЭксперт = AddInfo(about);
            textEditВерсияПрограммы = AddInfo(about);
            textEditСборка = AddInfo(about);
            textEditCopyright = AddInfo(about);

            // AutoScroll keeps every button reachable once the wrapped rows grow taller than the
            // panel.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            simpleButtonИнструкция = AddButton(buttons, "Инструкция");
            simpleButtonНовости = AddButton(buttons, "Новости");
            buttonИсторияИзменений = AddButton(buttons, "История изменений");
            simpleButtonСтатьиИПамятки = AddButton(buttons, "Статьи и памятки");
            simpleButtonШаблоныДокументов = AddButton(buttons, "Шаблоны документов");
            simpleButtonВебинары = AddButton(buttons, "Вебинары");
            simpleButtonВопросыЭксперту = AddButton(buttons, "Вопросы эксперту");
            simpleButtonКонтурНорматив = AddButton(buttons, "Справочно-правовая система");
            simpleButtonТГПолезныеМатериалы = AddButton(buttons, "Полезные материалы (Telegram)");
            simpleButtonТГОбменОпытом = AddButton(buttons, "Обмен опытом (Telegram)");
            simpleButtonВконтакте = AddButton(buttons, "ВКонтакте");
            simpleButtonЧат = AddButton(buttons, "Задать вопрос в чате");
            simpleButtonОбратнаяСвязь = AddButton(buttons, "Обратная связь");
            simpleButtonAssistant = AddButton(buttons, "Ассистент");
            simpleButtonAeroadmin = AddButton(buttons, "AeroAdmin");
            simpleButtonRudesktop = AddButton(buttons, "RuDesktop");

            // The buttons (Fill) are added before the info column (Top), so the column is docked
            // first and the buttons take only the space that is left.
            Controls.Add(buttons);
            Controls.Add(about);
        }

        /// <summary>
        /// Adds a read-only, 400-pixel-wide box to the parent's flow and returns it so the
        /// constructor can store it in a field.
        /// </summary>
        private static TextEdit AddInfo(Control parent)
        {
            var edit = new TextEdit { Width = 400 };
            edit.Properties.ReadOnly = true;
            parent.Controls.Add(edit);
            return edit;
        }

        private static SimpleButton AddButton(Control parent, string text)
        {
            // Equal 220×32 sizes let the flow panel wrap the buttons into even rows.
            var button = new SimpleButton { Text = text, Width = 220, Height = 32 };
            parent.Controls.Add(button);
            return button;
        }
    }
}
