/*
 * Hosts the penalty editor as four tabs: accrued penalties, penalty payments, refund of overpaid
 * penalty and attached files. It exposes each part to the mapping layer as a view or data source.
 * The constructor ties the refund checkbox to the refund panel and prepares the accrual view. Init
 * must run before Файлы or ОплатаНеустойкиНачисление are read, since both stay null until it
 * assigns them. Attached files pass through an adapter that turns domain files into list rows and
 * back, loads new files from disk and fetches stored bytes through the file service.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Presentation.FormsCommonControls.ФайлControls;
using Costs.Presentation.Forms.FormManagers;
using Costs.Presentation.UIMappings;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using ФайлControlAdapter =
    Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListControlAdapter<Costs.Domain.Контракты.
        ПрикрепленныйФайлВНеустойке>;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public partial class НеустойкаControl : UserControl, IНеустойкаMappingView, IConfigurableContainer
    {
        /// <summary>
        /// Set only in Init; reads and writes go straight through the adapter's GetФайлы and
        /// SetФайлы, so it holds no copy of its own.
        /// </summary>
        private LambdaDataSource<ICollection<ПрикрепленныйФайлВНеустойке>> файлыDataSource;
        private ФайлControlAdapter файлListControlAdapter;
        private IFileService fileService;
        private ПрикрепленныйДокументFileLoader прикрепленныйДокументFileLoader;

        public IDataSource<ICollection<ПрикрепленныйФайлВНеустойке>> Файлы
        {
            get { return файлыDataSource; }
        }

        public НеустойкаControl()
        {
            InitializeComponent();

            // Keeps ppcReturn.Enabled equal to the checkbox state; the designer starts the panel
            // disabled, so refund fields can be edited only once the box is ticked.
            ВозвратActivator = ObservableValueActionWrapperCreator.Sync<ВозвратИзлишнеУплаченнойНеустойкиControl, bool>(
                new ControlObservableValueSource<CheckBox, bool>(cbУказатьВозврат, x => x.Checked), ppcReturn, x => x.Enabled);

            ppcAccrual.Init();
        }

        public IНачислениеНеустойкиMappingView НачислениеView
        {
            get { return ppcAccrual; }
        }

        public IВозвратИзлишнеУплаченнойНеустойкиMappingView ВозвратView
        {
            get { return ppcReturn; }
        }

        public IObservableValueSource<bool> ВозвратActivator { get; private set; }

        /// <summary>
        /// Yields the payment list control itself followed by whatever the refund control reports,
        /// so their layout settings can be saved and restored together.
        /// </summary>
        public IEnumerable<IConfigurable> GetConfigurableObjects()
        {
            return оплатаНеустойкиListControl1.AsEnumerable().Cast<IConfigurable>()
                .Concat(ppcReturn.GetConfigurableObjects());
        }

        public IDataSource<ICollection<ОплатаНеустойкиНачисление>> ОплатаНеустойкиНачисление { get; private set; }

        public void Init(bool checkFileSize, IFileService fileService, FormManager formManager)
        {
            this.fileService = fileService;
            оплатаНеустойкиListControl1.Init(formManager);
            ppcReturn.Init(formManager);

            // Maps each payment to a new ОплатаНеустойкиНачисление filled by Assign on read; on
            // write it casts each item back to ОплатаНеустойки, which throws if an element cannot
            // be cast.
            ОплатаНеустойкиНачисление =
                new DataSourceTransformer<ICollection<ОплатаНеустойки>, ICollection<ОплатаНеустойкиНачисление>>(
                    оплатаНеустойкиListControl1.ОплатаНеустойкиDataSource,
                    x => x.Select(y =>
                    {
                        var r = new ОплатаНеустойкиНачисление();
                        r.Assign(y);
                        return r;
                    }).ToList(),
                    x => x.Cast<ОплатаНеустойки>().ToList());

            // The flags are set before Configure, which applies them to the bar.
            файлListBarControl.ТипVisible = false;
            файлListBarControl.SaveFileVisible = true;
            файлListBarControl.ViewFileVisible = true;
            файлListBarControl.CheckFileSize = checkFileSize;
            файлListBarControl.Configure();

            // A picked file goes through the loader with its description and the bar's string,
            // size check 0, and becomes a new attachment; the loader field is read only when a
            // file is added, so assigning it further down is enough.
            файлListControlAdapter = new ФайлControlAdapter(
                файлListBarControl,
                x => new FormsCommonControls.ФайлControls.ФайлListControl.RowViewModel()
                {
                    Description = x.Description,
                    Name = x.Name,
                    SizeBytes = x.Size,
                    Tag = x
                },
                pair => CreateFile(прикрепленныйДокументFileLoader.LoadFile(pair.Item1.Path, pair.Item1.Description, pair.Item2, 0)),
                vm => (ПрикрепленныйФайлВНеустойке)vm.Tag,
                (f, vm) =>
                {
                    f.Description = vm.Description;
                },
                GetFileData);

            файлыDataSource = new LambdaDataSource<ICollection<ПрикрепленныйФайлВНеустойке>>(
                файлListControlAdapter.GetФайлы,
                файлListControlAdapter.SetФайлы);

            прикрепленныйДокументFileLoader = new ПрикрепленныйДокументFileLoader(fileService);

            файлListControlAdapter.BindFileClicks(прикрепленныйДокументFileLoader, saveFileDialog1);
        }

        /// <summary>
        /// Returns null when the file has no FileInfo or its hash is null or empty; otherwise it
        /// asks the file service for the bytes by owner type and Id.
        /// </summary>
        private byte[] GetFileData(ПрикрепленныйФайлВНеустойке неустойке)
        {
            return string.IsNullOrEmpty(неустойке.FileInfo?.Hash)
                ? null : fileService.GetFileByOwner(неустойке.OwnerType, неустойке.Id);
        }

        private ПрикрепленныйФайлВНеустойке CreateFile((AttachedFileInfo, string, int) x)
        {
            return new ПрикрепленныйФайлВНеустойке(x.Item1, x.Item2);
        }
    }
}
