/*
 * Edits a БанкКазначСопровождениеКонтракта through two check boxes and an enum combo box, exposed
 * as a data source whose getter reads the UI into an object and whose setter fills the UI from
 * one. Init must be called before the value is set or read, because both paths call the visibility
 * delegates it stores. Unchecking treasury support hides the type row and clears its value.
 */
using System;
using Costs.Domain.Закупки;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии
{
	public partial class БанкКазначСопровождениеКонтрактаControl : DevExpress.XtraEditors.XtraUserControl
	{
		public IDataSource<БанкКазначСопровождениеКонтракта> ValueDataSource => _банкКазначСопровождениеDataSource;

		private readonly LambdaDataSource<БанкКазначСопровождениеКонтракта> _банкКазначСопровождениеDataSource;
		private readonly EnumDataSource<ТипКазначейскогоСопровождения> _типКазначейскогоСопровожденияDataSource;
		private readonly CheckEditDataSource _банковскоеСопровождениеDataSource;
		private readonly CheckEditDataSource _казначейскоеСопровождениеDataSource;
		/// <summary>
		/// Last object passed in by the setter; the getter updates this same instance and creates a
		/// new one only when none was set.
		/// </summary>
		private БанкКазначСопровождениеКонтракта _бкс;
		private Func<bool> _isVisible;
		private Action<bool> _setVisible;

		public БанкКазначСопровождениеКонтрактаControl()
		{
			InitializeComponent();

			_банкКазначСопровождениеDataSource = new LambdaDataSource<БанкКазначСопровождениеКонтракта>( GetСопровождение, SetСопровождение );
			var типDataSource = new EnumDataSource<ТипКазначейскогоСопровождения>(comboBoxEditТипКазначейскогоСопровождения);
			типDataSource.NotNull();
			_типКазначейскогоСопровожденияDataSource = типDataSource;
			_банковскоеСопровождениеDataSource = new CheckEditDataSource( checkEditБанковскоеСопровождение );
			_казначейскоеСопровождениеDataSource = new CheckEditDataSource( checkEditКазначейскоеСопровождение );

			 _казначейскоеСопровождениеDataSource.ValueChanged += (sender, e) => { OnКазначейскоеСопровождениеValueChanged(); };
			 // Run once here so the type row's visibility matches the check box before any value
			 // is set.
			 OnКазначейскоеСопровождениеValueChanged();

		}

		public new void Init( Func<bool> isVisible, Action<bool> setVisible )
		{
			_isVisible = isVisible;
			_setVisible = setVisible;
		}

		private void SetСопровождение( БанкКазначСопровождениеКонтракта бкс )
		{
			_бкс = бкс;
			FillUi( _бкс );
			// A null value hides the control through the host's delegate; a non-null value shows
			// it.
			_setVisible( _бкс != null );
		}

		private void FillUi( БанкКазначСопровождениеКонтракта бкс )
		{
			 _банковскоеСопровождениеDataSource.Value = бкс != null && бкс.БанковскоеСопровождение;
			 _казначейскоеСопровождениеDataSource.Value = бкс != null && бкс.КазначейскоеСопровождение;
			 // Raised explicitly so the type row's visibility and clearing follow the new check
			 // state before the type is assigned on the next line.
			 _казначейскоеСопровождениеDataSource.FireValueChanged();
			 _типКазначейскогоСопровожденияDataSource.Value = (бкс != null) ? бкс.ТипКазначейскогоСопровождения : default( ТипКазначейскогоСопровождения );
		}

		private БанкКазначСопровождениеКонтракта GetСопровождение()
		{
			// While the host reports the control hidden, it reads as null, so hiding it drops the
			// value.
			if ( !_isVisible() )
			{
				return null;
			}
			 if ( _бкс == null ) { _бкс = new БанкКазначСопровождениеКонтракта(); }

			 ReadUi( _бкс );

			 return _бкс;
		}

		private void ReadUi( БанкКазначСопровождениеКонтракта бкс )
		{
			бкс.БанковскоеСопровождение  = _банковскоеСопровождениеDataSource.Value;
			бкс.КазначейскоеСопровождение  = _казначейскоеСопровождениеDataSource.Value;
			// A type cleared to null while treasury support is off is read back as the enum's
			// default.
			бкс.ТипКазначейскогоСопровождения  = _типКазначейскогоСопровожденияDataSource.Value.GetValueOrDefault();
		}

		private void OnКазначейскоеСопровождениеValueChanged()
		{
			layoutControlItemТипКазначейскогоСопровождения.SetVisible( _казначейскоеСопровождениеDataSource.Value );
			if( !_казначейскоеСопровождениеDataSource.Value )
			{ _типКазначейскогоСопровожденияDataSource.Value = null; }
		}
	}
}
