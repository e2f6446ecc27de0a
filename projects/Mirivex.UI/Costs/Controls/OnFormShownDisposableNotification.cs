using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using Mirivex.Controls.Config;
using Costs.Controls.Properties;

namespace Costs.Controls {
	/// <summary>
	/// Компонент, который показывает нативное системное[!!!] уведомление при заходе на форму.
	/// </summary>
	public class OnFormShownDisposableNotification : Component, IConfigurable {
		/// <summary>
		/// Признак того, что на данную форму [на данной сессии Эконом-эксперта] [хоть раз] перешли и уведомление было [уже] отображено
		/// </summary>
		private bool notificationDismissed;
		private Form parentForm;

		/// <summary>
		/// Должен быть инициализирован в конструкторе и зарегистрирован для {Form.Shown}: это статический компонент DevExpress.
		/// Можно создавать несколько таких компонентов: то есть, разные уведомления с разным внешним видом для разных событий {Form.{Some}.Shown}
		/// </summary>
		private readonly AlertControl alertControl;
		private IContainer components;

		/// <summary>
		/// Заголовок уведомления
		/// </summary>
		public string Header { get; set; } = "Эконом-Эксперт";

		/// <summary>
		/// Текст уведомления
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Изображение, сопоставленное с уведомлением
		/// </summary>
		public Image Image { get; set; }

		/// <summary>
		/// Звук, сопоставленный с уведомлением
		/// </summary>
		public SystemSound Sound { get; set; } = SystemSounds.Asterisk;

		/// <summary>
		/// Координаты уведомления относительно границ {ParentForm} (направленные к центру экрана)
		/// </summary>
		public Point Offset { get; set; } = new Point(20, 20);

		/// <summary>
		/// Имя компонента для хранения свойств [события закрытия уведомления, например, в файле-конфиг]
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Форма, после загрузки которой [Form.Shown] появится нативное уведомление
		/// </summary>
		public Form ParentForm {
			get {
				return parentForm;
			}

			// Handlers are added on every assignment; the value must not be null.
			set {
				parentForm = value;
				parentForm.Shown += ParentForm_Shown;
				parentForm.Disposed += ParentForm_Disposed;
			}
		}

		/// <summary>
		/// Сработает, когда пользователь нажмёт на кнопку «больше не показывать»
		/// </summary>
		public Action NotificationDismissed { get; set; }

		/// <summary>
		/// Hover tracking, pin and close buttons are turned off, so the custom button below is the
		/// only way to dismiss the alert permanently.
		/// </summary>
		public OnFormShownDisposableNotification() {
			InitializeComponent();
			alertControl = new AlertControl {
				AllowHotTrack = false,
				ShowPinButton = false,
				ShowCloseButton = false,
				FormShowingEffect = AlertFormShowingEffect.SlideVertical,
			};
			alertControl.Buttons.Add(new AlertButton {
				Hint = "Больше не показывать",
				Image = Resources.ok,
			});
			// Position and sound are set just before the alert form appears, once its size is
			// known.
			alertControl.BeforeFormShow += CustomizeNotification;
			alertControl.ButtonClick += DismissNotification;
		}

		public void ApplyFromConfig(FormConfig config) {
			var attrName = Name + "_notificationDismissed";
			var configAttribute = config.Attributes.FirstOrDefault(a => a.Name == attrName);
			if (configAttribute != null) {
				notificationDismissed = bool.Parse(configAttribute.Value);
			}
		}

		public void WriteToConfig(FormConfig config) {
			var atrrName = Name + "_notificationDismissed";
			var attrValue = notificationDismissed.ToString();

			var existingConfigAttribute = config.Attributes.FirstOrDefault(a => a.Name == atrrName);
			if (existingConfigAttribute == null) {
				config.Attributes.Add(new ConfigAttribute(atrrName) { Value = attrValue });
			}
			else {
				existingConfigAttribute.Value = attrValue;
			}
		}

		/// <summary>
		/// Unlike the modal dialog, the flag is set only by the dismiss button, so the alert
		/// reappears on every showing until then.
		/// </summary>
		private void ParentForm_Shown(object sender, EventArgs e) {
			if (!DesignMode && !notificationDismissed) {
				alertControl.Show(ParentForm, new AlertInfo(Header, Text, Image));
			}
		}

		/// <summary>
		/// Closes a still-open alert together with the form, so it does not outlive the form it
		/// belongs to.
		/// </summary>
		private void ParentForm_Disposed(object sender, EventArgs e) {
			alertControl.AlertFormList.FirstOrDefault()?.Dispose();
		}

		/// <summary>
		/// Выставляет такие координаты для формы уведомлений, чтобы она оказалась в правом нижнем углу экрана, на котором находится форма
		/// </summary>
		private void CustomizeNotification(object sender, AlertFormEventArgs e) {
			var screenForParentForm = Screen.FromControl(ParentForm);
			var locationY = screenForParentForm.WorkingArea.Bottom - e.AlertForm.Height - Offset.Y;
			var locationX = screenForParentForm.WorkingArea.Right - e.AlertForm.Width - Offset.X;
			e.Location = new Point(locationX, locationY);

			Sound.Play();
		}

		/// <summary>
		/// Callers are notified before the flag changes, so the callback still sees the state prior
		/// to dismissal.
		/// </summary>
		private void DismissNotification(object sender, AlertButtonClickEventArgs e) {
			// для себя
			NotificationDismissed?.Invoke();

			// для Config
			notificationDismissed = true;
			// First() throws if there is no open alert form.
			alertControl.AlertFormList.First().Dispose();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new Container();
		}
	}
}
