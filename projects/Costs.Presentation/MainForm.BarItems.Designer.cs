#pragma warning restore 1591

namespace Costs.Presentation
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList;
    using System.ComponentModel;
    using System.Drawing;
    using System.Collections.Generic;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Nodes.Operations;
    using DevExpress.XtraTreeList.ScrollHelpers;
    using DevExpress.XtraTreeList.ViewInfo;
    using DevExpress.XtraTreeList.Data;
    using Mirivex.Presentation;
    using DevExpress.Utils;
    using Costs.Presentation.Presenters;
    using Costs.Domain.Services.Interfaces;
    using Costs.NetUtils;
    using Costs.ClientApi.Interfaces;
    using Mirivex.Excel.NPOI;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraSpreadsheet.Model;
    using Mirivex.Helpers;
    using Costs.Presentation.Properties;
    using DevExpress.XtraSpreadsheet.Utils;
    using DevExpress.XtraEditors;
    using System.Linq.Expressions;
    using DevExpress.XtraSpreadsheet.Commands;
    using DevExpress.Spreadsheet;
    using Domain = Mirivex.Domain;
    using System.Security.Cryptography;
    using Costs.Presentation.Properties;
    using Region = System.Drawing.Region;
    using Point = System.Drawing.Point;
    using DevExpress.XtraReports.UI;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraBars.Ribbon;
    using Costs.Decree.Dictionary;
    using Costs.Decree;
    using Costs.Statistic;
    using System.Net.Http;
    using Costs.Eis.Upload;
    using DevExpress.XtraScheduler;
    using DevExpress.XtraBars.Ribbon.ViewInfo;
    using DevExpress.XtraBars.Docking;
    using Costs.LuceneSearch;
    using DevExpress.XtraScheduler.UI;
    using Mirivex.UICommon;

    

    partial class MainForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.Animation.PushTransition pushTransition1 = new DevExpress.Utils.Animation.PushTransition();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();

            this.barButtonItemМоиПредставления.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            toolTipItem1.Text = "Сохраненные пользователем списки закупок";
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemМоиПредставления.SuperTip = superToolTip1;
            this.barButtonItemЗапланированыКПроведению.Caption = "Планируемые";
            this.barButtonItemЗапланированыКПроведению.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItemЗапланированыКПроведению.Id = 28;
            this.barButtonItemЗапланированыКПроведению.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.report_16x16;
            this.barButtonItemЗапланированыКПроведению.Name = "barButtonItemЗапланированыКПроведению";
            toolTipItem2.Text = "Просмотрите список запланированных к проведению закупок, добавьте или измените закупки, сформируйте отчет по закупкам из Excel";
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemЗапланированыКПроведению.SuperTip = superToolTip2;
            this.barButtonItemЗапланированыКПроведению.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemЗапланированыКПроведению_ItemClick);
            // 
            // barButtonItemПроведены
            // 
            this.barButtonItemПроведены.Caption = "Проведенные";
            this.barButtonItemПроведены.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItemПроведены.Id = 29;
            this.barButtonItemПроведены.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.edittask_16x16;
            this.barButtonItemПроведены.Name = "barButtonItemПроведены";
            toolTipItem3.Text = "Просмотрите список состоявшихся закупок, добавьте или измените закупки, сформируйте отчет по закупкам из Excel";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemПроведены.SuperTip = superToolTip3;
            this.barButtonItemПроведены.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПроведены_ItemClick);
            // 
            // barButtonItemЗаключеныКонтракты
            // 
            this.barButtonItemЗаключеныКонтракты.Caption = "Контракты";
            this.barButtonItemЗаключеныКонтракты.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItemЗаключеныКонтракты.Id = 30;
            this.barButtonItemЗаключеныКонтракты.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.contents_32x32;
            this.barButtonItemЗаключеныКонтракты.Name = "barButtonItemЗаключеныКонтракты";
            this.barButtonItemЗаключеныКонтракты.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipItem4.Text = "Просмотрите список заключенных контрактов, внесите информацию об исполнении, добавьте прямые договоры, сформируйте отчет по контрактам в Excel";
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItemЗаключеныКонтракты.SuperTip = superToolTip4;
            this.barButtonItemЗаключеныКонтракты.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemЗаключеныКонтракты_ItemClick);
            // 
            // barButtonItemПоискТЗвЕИС
            // 
            this.barButtonItemПоискТЗвЕИС.Caption = "Поиск документации";
            this.barButtonItemПоискТЗвЕИС.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItemПоискТЗвЕИС.Id = 11;
            this.barButtonItemПоискТЗвЕИС.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemПоискТЗвЕИС.ImageOptions.Image")));
            this.barButtonItemПоискТЗвЕИС.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemПоискТЗвЕИС.ImageOptions.LargeImage")));
            this.barButtonItemПоискТЗвЕИС.Name = "barButtonItemПоискТЗвЕИС";
            this.barButtonItemПоискТЗвЕИС.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipItem5.Text = "Найдите технические задания по ОКПД2 и/или названию в Реестре закупок ЕИС";
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItemПоискТЗвЕИС.SuperTip = superToolTip5;
            this.barButtonItemПоискТЗвЕИС.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПоискТЗвЕИС_ItemClick);
            // 
            // barButtonItemПоискПоставщиковвЕИС
            // 
            this.barButtonItemПоискПоставщиковвЕИС.Caption = "Поиск цен и поставщиков";
            this.barButtonItemПоискПоставщиковвЕИС.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItemПоискПоставщиковвЕИС.Id = 12;
            this.barButtonItemПоискПоставщиковвЕИС.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemПоискПоставщиковвЕИС.ImageOptions.Image")));
            this.barButtonItemПоискПоставщиковвЕИС.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemПоискПоставщиковвЕИС.ImageOptions.LargeImage")));
            this.barButtonItemПоискПоставщиковвЕИС.Name = "barButtonItemПоискПоставщиковвЕИС";
            this.barButtonItemПоискПоставщиковвЕИС.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipItem6.Text = "Найдите информацию о ценах и поставщиках по коду ОКПД2 и (или) наименованию в Реестре контрактов ЕИС среди контрактов, исполненных без неустоек";
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonItemПоискПоставщиковвЕИС.SuperTip = superToolTip6;
            this.barButtonItemПоискПоставщиковвЕИС.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПоискПоставщиковвЕИС_ItemClick);
            // 
            // barStaticItemPhone2
            // 
            this.barStaticItemPhone2.Caption = @"   8 (800) 555 01 00";
            this.barStaticItemPhone2.Id = 19;
            this.barStaticItemPhone2.Name = "barStaticItemPhone2";
            toolTipItem7.Text = "Звоните, если есть вопросы (с 7 до 17 по мск)";
            superToolTip7.Items.Add(toolTipItem7);
            this.barStaticItemPhone2.SuperTip = superToolTip7;
            // 
            // barButtonOthers
            // 
            this.barButtonOthers.ActAsDropDown = true;
            this.barButtonOthers.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonOthers.DropDownControl = this.popupClasssificators;
            this.barButtonOthers.Id = 26;
            this.barButtonOthers.Name = "barButtonOthers";
            toolTipItem8.Text = "Другие классификаторы";
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonOthers.SuperTip = superToolTip8;
            // 
            // popupClasssificators
            // 
            this.popupClasssificators.ItemLinks.Add(this.ОКПДButton);
            this.popupClasssificators.ItemLinks.Add(this.оквэдButtonItem);
            this.popupClasssificators.ItemLinks.Add(this.окдпButtonItem);
            this.popupClasssificators.ItemLinks.Add(this.barButtonItemПоискОКПД2ПоОКПД);
            this.popupClasssificators.ItemLinks.Add(this.barButtonItemПоискОКВЭД2ПоОКВЭД);
            this.popupClasssificators.Name = "popupClasssificators";
            this.popupClasssificators.Ribbon = this.ribbonControl1;
            // 
            // barButtonItemПоискКТРУ
            // 
            this.barButtonItemПоискКТРУ.Caption = "КТРУ";
            this.barButtonItemПоискКТРУ.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
            this.barButtonItemПоискКТРУ.Id = 40;
            this.barButtonItemПоискКТРУ.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.СправочникСПоиском_16x16;
            this.barButtonItemПоискКТРУ.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.источники_финансирования;
            this.barButtonItemПоискКТРУ.Name = "barButtonItemПоискКТРУ";
            toolTipItem9.Text = "Найдите нужный код товара, работы, услуги в Каталоге товаров, работ, услуг";
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonItemПоискКТРУ.SuperTip = superToolTip9;
            this.barButtonItemПоискКТРУ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПоискКТРУ_ItemClick);
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "ВКонтакте";
            this.barButtonItem14.Id = 61;
            this.barButtonItem14.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem14.ImageOptions.Image")));
            this.barButtonItem14.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem14.ImageOptions.LargeImage")));
            this.barButtonItem14.Name = "barButtonItem14";
            this.barButtonItem14.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            toolTipItem10.Text = "Следите за последними новостями в нашей группе в социальной сети ВКонтакте";
            superToolTip10.Items.Add(toolTipItem10);
            this.barButtonItem14.SuperTip = superToolTip10;
            this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barVK_Click);
            // 
            // skinRibbonGalleryBarItem
            // 
            this.skinRibbonGalleryBarItem.Caption = "Оформление";
            this.skinRibbonGalleryBarItem.Id = 68;
            this.skinRibbonGalleryBarItem.Name = "skinRibbonGalleryBarItem";
            this.skinRibbonGalleryBarItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItemПодключения
            // 
            this.barButtonItemПодключения.Caption = "Подключения";
            this.barButtonItemПодключения.Id = 69;
            this.barButtonItemПодключения.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemПодключения.ImageOptions.Image")));
            this.barButtonItemПодключения.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemПодключения.ImageOptions.LargeImage")));
            this.barButtonItemПодключения.Name = "barButtonItemПодключения";
            this.barButtonItemПодключения.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            toolTipItem11.Text = "Просмотрите список активных подключений к базе данных";
            superToolTip11.Items.Add(toolTipItem11);
            this.barButtonItemПодключения.SuperTip = superToolTip11;
            this.barButtonItemПодключения.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПодключения_ItemClick);
            // 
            // barButtonItemСпроситьЭксперта
            // 
            this.barButtonItemСпроситьЭксперта.Caption = "Спросить эксперта";
            this.barButtonItemСпроситьЭксперта.Id = 75;
            this.barButtonItemСпроситьЭксперта.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemСпроситьЭксперта.ImageOptions.Image")));
            this.barButtonItemСпроситьЭксперта.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemСпроситьЭксперта.ImageOptions.LargeImage")));
            this.barButtonItemСпроситьЭксперта.Name = "barButtonItemСпроситьЭксперта";
            this.barButtonItemСпроситьЭксперта.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            toolTipItem12.Text = "Задайте вопрос по законодательству нашему эксперту и получите ответ на электронную почту";
            superToolTip12.Items.Add(toolTipItem12);
            this.barButtonItemСпроситьЭксперта.SuperTip = superToolTip12;
            this.barButtonItemСпроситьЭксперта.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemСпроситьЭксперта_ItemClick);
            // 
            // barButtonItemНаИсполнении
            // 
            this.barButtonItemНаИсполнении.Caption = "На исполнении";
            this.barButtonItemНаИсполнении.Id = 76;
            this.barButtonItemНаИсполнении.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.BOTask_16x16_t;
            this.barButtonItemНаИсполнении.Name = "barButtonItemНаИсполнении";
            toolTipItem13.Text = "Просмотрите список контрактов на исполнении, внесите информацию о поставках и оплатах, сформируйте отчет в Excel";
            superToolTip13.Items.Add(toolTipItem13);
            this.barButtonItemНаИсполнении.SuperTip = superToolTip13;
            this.barButtonItemНаИсполнении.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemНаИсполнении_ItemClick);
            // 
            // barButtonItemПрямыеДоговоры
            // 
            this.barButtonItemПрямыеДоговоры.Caption = "Прямые договоры";
            this.barButtonItemПрямыеДоговоры.Id = 77;
            this.barButtonItemПрямыеДоговоры.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.BOReport2_16x16_t;
            this.barButtonItemПрямыеДоговоры.Name = "barButtonItemПрямыеДоговоры";
            toolTipItem14.Text = "Просмотрите список прямых договоров, добавьте или измените информацию о них, сформируйте отчет в Excel";
            superToolTip14.Items.Add(toolTipItem14);
            this.barButtonItemПрямыеДоговоры.SuperTip = superToolTip14;
            this.barButtonItemПрямыеДоговоры.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПрямыеДоговоры_ItemClick);
            // 
            // barButtonItemПоискЛекарственныхПрепаратов
            // 
            this.barButtonItemПоискЛекарственныхПрепаратов.Caption = "Лекарства";
            this.barButtonItemПоискЛекарственныхПрепаратов.Id = 79;
            this.barButtonItemПоискЛекарственныхПрепаратов.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.СправочникСПоиском_16x16;
            this.barButtonItemПоискЛекарственныхПрепаратов.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.источники_финансирования;
            this.barButtonItemПоискЛекарственныхПрепаратов.Name = "barButtonItemПоискЛекарственныхПрепаратов";
            toolTipItem15.Text = "Найдите лекарственный препарат в справочнике ЕИС";
            superToolTip15.Items.Add(toolTipItem15);
            this.barButtonItemПоискЛекарственныхПрепаратов.SuperTip = superToolTip15;
            this.barButtonItemПоискЛекарственныхПрепаратов.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПоискЛекарственныхПрепаратов_ItemClick);
            // 
            // barButtonItemЕжемесячныйОтчет223ФЗ
            // 
            this.barButtonItemЕжемесячныйОтчет223ФЗ.Caption = "Ежемесячный отчет по 223-ФЗ";
            this.barButtonItemЕжемесячныйОтчет223ФЗ.Id = 80;
            this.barButtonItemЕжемесячныйОтчет223ФЗ.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemЕжемесячныйОтчет223ФЗ.ImageOptions.Image")));
            this.barButtonItemЕжемесячныйОтчет223ФЗ.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemЕжемесячныйОтчет223ФЗ.ImageOptions.LargeImage")));
            this.barButtonItemЕжемесячныйОтчет223ФЗ.Name = "barButtonItemЕжемесячныйОтчет223ФЗ";
            this.barButtonItemЕжемесячныйОтчет223ФЗ.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemЕжемесячныйОтчет223ФЗ.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipItem16.Text = "Сформируйте ежемесячный отчет до 10 числа каждого месяца";
            superToolTip16.Items.Add(toolTipItem16);
            this.barButtonItemЕжемесячныйОтчет223ФЗ.SuperTip = superToolTip16;
            this.barButtonItemЕжемесячныйОтчет223ФЗ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemЕжемесячныйОтчет223ФЗ_ItemClick);
            // 
            // ПланыЗакупок223Button
            // 
            this.ПланыЗакупок223Button.Caption = "План закупок (223-ФЗ)";
            this.ПланыЗакупок223Button.Id = 82;
            this.ПланыЗакупок223Button.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ПланыЗакупок223Button.ImageOptions.Image")));
            this.ПланыЗакупок223Button.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ПланыЗакупок223Button.ImageOptions.LargeImage")));
            this.ПланыЗакупок223Button.Name = "ПланыЗакупок223Button";
            toolTipItem17.Text = "План закупок";
            superToolTip17.Items.Add(toolTipItem17);
            this.ПланыЗакупок223Button.SuperTip = superToolTip17;
            this.ПланыЗакупок223Button.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ПланыЗакупок223Button_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Справочники";
            this.barSubItem2.Id = 1;
            this.barSubItem2.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.Content_16x16_lightgreen;
            this.barSubItem2.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.Content_32x32_lightgreen;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem2)});
            this.barSubItem2.Name = "barSubItem2";
            this.barSubItem2.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // barLinkContainerItem2
            // 
            this.barLinkContainerItem2.Caption = "barLinkContainerItem2Справочники";
            this.barLinkContainerItem2.Id = 3;
            this.barLinkContainerItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.поставщикиButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.лимитыButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.кбкBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.источникиФинансированияButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.подразделенияButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.статьиButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.категорииРасходовButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemОрганизаторы),
            new DevExpress.XtraBars.LinkPersistInfo(this.ответственныеЛицаButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.способыЗакупкиButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemПлатежныеРеквизитыЗаказчиков)});
            this.barLinkContainerItem2.Name = "barLinkContainerItem2";
            // 
            // способыЗакупкиButtonItem
            // 
            this.способыЗакупкиButtonItem.Caption = "Способы закупки";
            this.способыЗакупкиButtonItem.Id = 50;
            this.способыЗакупкиButtonItem.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.Content_16x16_lightgreen;
            this.способыЗакупкиButtonItem.Name = "способыЗакупкиButtonItem";
            this.способыЗакупкиButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.способыЗакупкиButtonItem_ItemClick);
            // 
            // barButtonItemПлатежныеРеквизитыЗаказчиков
            // 
            this.barButtonItemПлатежныеРеквизитыЗаказчиков.Caption = "Платежные реквизиты заказчиков";
            this.barButtonItemПлатежныеРеквизитыЗаказчиков.Id = 66;
            this.barButtonItemПлатежныеРеквизитыЗаказчиков.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemПлатежныеРеквизитыЗаказчиков.ImageOptions.Image")));
            this.barButtonItemПлатежныеРеквизитыЗаказчиков.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemПлатежныеРеквизитыЗаказчиков.ImageOptions.LargeImage")));
            this.barButtonItemПлатежныеРеквизитыЗаказчиков.Name = "barButtonItemПлатежныеРеквизитыЗаказчиков";
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Caption = "Справочники";
            this.barLinkContainerItem1.Id = 2;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // barStaticItemТелефон8800
            // 
            this.barStaticItemТелефон8800.AllowRightClickInMenu = false;
            this.barStaticItemТелефон8800.Caption = "8 (800) 555 01 00";
            this.barStaticItemТелефон8800.Id = 4;
            this.barStaticItemТелефон8800.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.barStaticItemТелефон8800.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.barStaticItemТелефон8800.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItemТелефон8800.Name = "barStaticItemТелефон8800";
            this.barStaticItemТелефон8800.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText));
            this.barStaticItemТелефон8800.ShowImageInToolbar = false;
            this.barStaticItemТелефон8800.ShowItemShortcut = DevExpress.Utils.DefaultBoolean.False;
            toolTipItem18.Text = "Звоните, если есть вопросы (с 7 до 17 по мск)";
            superToolTip18.Items.Add(toolTipItem18);
            this.barStaticItemТелефон8800.SuperTip = superToolTip18;
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "Отчеты";
            this.barSubItem3.Id = 5;
            this.barSubItem3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItem3.ImageOptions.Image")));
            this.barSubItem3.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barSubItem3.ImageOptions.LargeImage")));
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonItemКвартальныйОтчет),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemАктСверкиИсполнения),
            new DevExpress.XtraBars.LinkPersistInfo(this.отчетСМПBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.отчетСМП223BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.реестрЗакупокButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.печатнаяФормаПз223ButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemЕжемесячныйОтчет223ФЗ),
            new DevExpress.XtraBars.LinkPersistInfo(this._1ЗакупкиButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemДоляРос)});
            this.barSubItem3.Name = "barSubItem3";
            this.barSubItem3.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // отчетСМП223BarButtonItem
            // 
            this.отчетСМП223BarButtonItem.Caption = "Отчет по СМСП (223ФЗ)";
            this.отчетСМП223BarButtonItem.Id = 75;
            this.отчетСМП223BarButtonItem.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.report_16x16;
            this.отчетСМП223BarButtonItem.Name = "отчетСМП223BarButtonItem";
            this.отчетСМП223BarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.отчетСМП223BarButtonItem_ItemClick);
            // 
            // barButtonItemДоляРос
            // 
            this.barButtonItemДоляРос.Caption = "Доля закупок российских товаров (ПП 1875)";
            this.barButtonItemДоляРос.Id = 56;
            this.barButtonItemДоляРос.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.report_16x16;
            this.barButtonItemДоляРос.Name = "barButtonItemДоляРос";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Контракты";
            this.barButtonItem5.Id = 6;
            this.barButtonItem5.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.contents_32x32;
            this.barButtonItem5.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.contents_32x32;
            this.barButtonItem5.Name = "barButtonItem5";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemЗаключеныКонтракты_ItemClick);
            // 
            // barButtonItemЗадатьВопросВЧатеInHeader
            // 
            this.barButtonItemЗадатьВопросВЧатеInHeader.Caption = "Задать вопрос в чате";
            this.barButtonItemЗадатьВопросВЧатеInHeader.Id = 7;
            this.barButtonItemЗадатьВопросВЧатеInHeader.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemЗадатьВопросВЧатеInHeader.ImageOptions.Image")));
            this.barButtonItemЗадатьВопросВЧатеInHeader.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemЗадатьВопросВЧатеInHeader.ImageOptions.LargeImage")));
            this.barButtonItemЗадатьВопросВЧатеInHeader.Name = "barButtonItemЗадатьВопросВЧатеInHeader";
            this.barButtonItemЗадатьВопросВЧатеInHeader.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
            toolTipItem19.Text = "Задайте вопрос сотрудникам компании в чате";
            superToolTip19.Items.Add(toolTipItem19);
            this.barButtonItemЗадатьВопросВЧатеInHeader.SuperTip = superToolTip19;
            this.barButtonItemЗадатьВопросВЧатеInHeader.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemЗадатьВопросВЧатеInHeader_ItemClick);
            // 
            // barButtonItemРасчетПеней
            // 
            this.barButtonItemРасчетПеней.Caption = "Расчет пеней";
            this.barButtonItemРасчетПеней.Id = 8;
            this.barButtonItemРасчетПеней.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.calculatenow_16x161;
            this.barButtonItemРасчетПеней.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.calculatenow_32x321;
            this.barButtonItemРасчетПеней.Name = "barButtonItemРасчетПеней";
            this.barButtonItemРасчетПеней.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            toolTipItem20.Text = "Рассчитайте пени за срыв поставки ТРУ поставщиком";
            superToolTip20.Items.Add(toolTipItem20);
            this.barButtonItemРасчетПеней.SuperTip = superToolTip20;
            this.barButtonItemРасчетПеней.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonItemРасчетПеней_ItemClick);
            // 
            // btnПГ
            // 
            this.btnПГ.ActAsDropDown = true;
            this.btnПГ.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnПГ.Caption = "План-график";
            this.btnПГ.DropDownControl = this.popupMenuПГ;
            this.btnПГ.Id = 8;
            this.btnПГ.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.btnПГ.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.btnПГ.Name = "btnПГ";
            this.btnПГ.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipItem21.Text = "Создайте новый план-график или внесите изменения в существующий";
            superToolTip21.Items.Add(toolTipItem21);
            this.btnПГ.SuperTip = superToolTip21;
            // 
            // popupMenuПГ
            // 
            this.popupMenuПГ.ItemLinks.Add(this.barButtonItemПГ21);
            this.popupMenuПГ.ItemLinks.Add(this.barButtonItemDemoПГнаНовыйГод);
            this.popupMenuПГ.Name = "popupMenuПГ";
            this.popupMenuПГ.Ribbon = this.ribbonControl1;
            // 
            // barButtonItemПГ21
            // 
            this.barButtonItemПГ21.Caption = "План-график 2021";
            this.barButtonItemПГ21.Id = 44;
            this.barButtonItemПГ21.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.calendar_16x161;
            this.barButtonItemПГ21.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.barButtonItemПГ21.Name = "barButtonItemПГ21";
            this.barButtonItemПГ21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tenderPlanNewButton_ItemClick);
            // 
            // barButtonItemDemoПГнаНовыйГод
            // 
            this.barButtonItemDemoПГнаНовыйГод.Caption = "ПГ на год";
            this.barButtonItemDemoПГнаНовыйГод.Id = 54;
            this.barButtonItemDemoПГнаНовыйГод.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemDemoПГнаНовыйГод.ImageOptions.Image")));
            this.barButtonItemDemoПГнаНовыйГод.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDemoПГнаНовыйГод.ImageOptions.LargeImage")));
            this.barButtonItemDemoПГнаНовыйГод.Name = "barButtonItemDemoПГнаНовыйГод";
            this.barButtonItemDemoПГнаНовыйГод.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemDemoПГнаНовыйГод.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПГнаНовыйГод_ItemClick);
            // 
            // barButtonItemArchive
            // 
            this.barButtonItemArchive.ActAsDropDown = true;
            this.barButtonItemArchive.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemArchive.Caption = "Архив";
            this.barButtonItemArchive.DropDownControl = this.popupMenuАрхив;
            this.barButtonItemArchive.Id = 13;
            this.barButtonItemArchive.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemArchive.ImageOptions.LargeImage")));
            this.barButtonItemArchive.Name = "barButtonItemArchive";
            this.barButtonItemArchive.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipItem22.Text = "Формы и инструменты, утратившие свою актуальность";
            superToolTip22.Items.Add(toolTipItem22);
            this.barButtonItemArchive.SuperTip = superToolTip22;
            this.barButtonItemArchive.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // popupMenuАрхив
            // 
            this.popupMenuАрхив.ItemLinks.Add(this.tenderplanButton);
            this.popupMenuАрхив.Name = "popupMenuАрхив";
            this.popupMenuАрхив.Ribbon = this.ribbonControl1;
            // 
            // tenderplanButton
            // 
            this.tenderplanButton.Caption = "Журнал заявок";
            this.tenderplanButton.Id = 15;
            this.tenderplanButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tenderplanButton.ImageOptions.Image")));
            this.tenderplanButton.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("tenderplanButton.ImageOptions.LargeImage")));
            this.tenderplanButton.Name = "tenderplanButton";
            toolTipItem23.Text = "Создайте новый план-график или внесите изменения в существующий";
            superToolTip23.Items.Add(toolTipItem23);
            this.tenderplanButton.SuperTip = superToolTip23;
            this.tenderplanButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tenderplanButton_ItemClick);
            // 
            // barButtonItemЛимиты
            // 
            this.barButtonItemЛимиты.Caption = "Лимиты";
            this.barButtonItemЛимиты.Id = 18;
            this.barButtonItemЛимиты.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.money;
            this.barButtonItemЛимиты.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.money;
            this.barButtonItemЛимиты.Name = "barButtonItemЛимиты";
            toolTipItem24.Text = "Заведите лимиты, чтобы в дальнейшем отслеживать расходы по ним";
            superToolTip24.Items.Add(toolTipItem24);
            this.barButtonItemЛимиты.SuperTip = superToolTip24;
            this.barButtonItemЛимиты.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.лимитыButtonItem_ItemClick);
            // 
            // barLinkContainerItem3
            // 
            this.barLinkContainerItem3.Caption = "barLinkContainerItem3";
            this.barLinkContainerItem3.Id = 20;
            this.barLinkContainerItem3.Name = "barLinkContainerItem3";
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "Сформировать";
            this.barButtonItem12.Id = 21;
            this.barButtonItem12.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.report_32x32;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "          Разместите Отчет по СМП до 1 апреля          ";
            this.barStaticItem1.Id = 22;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // skinRibbonGalleryBarItem2
            // 
            this.skinRibbonGalleryBarItem2.Caption = "skinRibbonGalleryBarItem2";
            this.skinRibbonGalleryBarItem2.Id = 23;
            this.skinRibbonGalleryBarItem2.Name = "skinRibbonGalleryBarItem2";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            this.barEditItem1.Id = 24;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barEditItem2
            // 
            this.barEditItem2.Caption = "barEditItem2";
            this.barEditItem2.Edit = this.repositoryItemHypertextLabel1;
            this.barEditItem2.Id = 25;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // repositoryItemHypertextLabel1
            // 
            this.repositoryItemHypertextLabel1.Name = "repositoryItemHypertextLabel1";
            // 
            // barEditItem3
            // 
            this.barEditItem3.Caption = "barEditItem3";
            this.barEditItem3.Edit = this.repositoryItemFontEdit1;
            this.barEditItem3.Id = 26;
            this.barEditItem3.Name = "barEditItem3";
            // 
            // repositoryItemFontEdit1
            // 
            this.repositoryItemFontEdit1.AutoHeight = false;
            this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "Разместите Отчет по СМП до 1 апреля";
            this.barStaticItem2.Id = 27;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // barEditItem4
            // 
            this.barEditItem4.Caption = "Сформировать";
            this.barEditItem4.Edit = this.repositoryItemButtonEdit2;
            this.barEditItem4.Id = 29;
            this.barEditItem4.Name = "barEditItem4";
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.AutoHeight = false;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            // 
            // barMdiChildrenListItem1
            // 
            this.barMdiChildrenListItem1.Caption = "barMdiChildrenListItem1";
            this.barMdiChildrenListItem1.Id = 30;
            this.barMdiChildrenListItem1.Name = "barMdiChildrenListItem1";
            // 
            // barDockingMenuItem1
            // 
            this.barDockingMenuItem1.Caption = "barDockingMenuItem1";
            this.barDockingMenuItem1.Id = 31;
            this.barDockingMenuItem1.Name = "barDockingMenuItem1";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "barStaticItem3";
            this.barStaticItem3.Id = 32;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "barSubItem4";
            this.barSubItem4.Id = 33;
            this.barSubItem4.Name = "barSubItem4";
            // 
            // barHeaderItem1
            // 
            this.barHeaderItem1.Caption = "barHeaderItem1";
            this.barHeaderItem1.Id = 34;
            this.barHeaderItem1.Name = "barHeaderItem1";
            // 
            // barLinkContainerItem4
            // 
            this.barLinkContainerItem4.Caption = "barLinkContainerItem4";
            this.barLinkContainerItem4.Id = 35;
            this.barLinkContainerItem4.Name = "barLinkContainerItem4";
            // 
            // barButtonGroup1
            // 
            this.barButtonGroup1.Caption = "barButtonGroup1";
            this.barButtonGroup1.Id = 36;
            this.barButtonGroup1.Name = "barButtonGroup1";
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "Сформировать";
            this.barButtonItem15.Id = 37;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // barWorkspaceMenuItem1
            // 
            this.barWorkspaceMenuItem1.Caption = "barWorkspaceMenuItem1";
            this.barWorkspaceMenuItem1.Id = 38;
            this.barWorkspaceMenuItem1.Name = "barWorkspaceMenuItem1";
            this.barWorkspaceMenuItem1.WorkspaceManager = this.workspaceManager1;
            this.workspaceManager1.TargetControl = this;
            this.workspaceManager1.TransitionType = pushTransition1;
            // 
            // barButtonItemПГна2021
            // 
            this.barButtonItemПГна2021.Caption = "План-график";
            this.barButtonItemПГна2021.Id = 41;
            this.barButtonItemПГна2021.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.barButtonItemПГна2021.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.barButtonItemПГна2021.Name = "barButtonItemПГна2021";
            this.barButtonItemПГна2021.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tenderplan20Button_ItemClick);
            // 
            // оквэд2ВПланированииbarButtonItem
            // 
            this.оквэд2ВПланированииbarButtonItem.Caption = "ОКВЭД 2\r\n";
            this.оквэд2ВПланированииbarButtonItem.Id = 46;
            this.оквэд2ВПланированииbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("оквэд2ВПланированииbarButtonItem.ImageOptions.Image")));
            this.оквэд2ВПланированииbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("оквэд2ВПланированииbarButtonItem.ImageOptions.LargeImage")));
            this.оквэд2ВПланированииbarButtonItem.Name = "оквэд2ВПланированииbarButtonItem";
            this.оквэд2ВПланированииbarButtonItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            toolTipItem25.Text = "Найдите нужный код ОКВЭД2 в классификаторе (с изменениями 17/2018)";
            superToolTip25.Items.Add(toolTipItem25);
            this.оквэд2ВПланированииbarButtonItem.SuperTip = superToolTip25;
            this.оквэд2ВПланированииbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.оквэд2barButtonItem_ItemClick);
            // 
            // barButtonItemРасчетНМЦКАнализРынка
            // 
            this.barButtonItemРасчетНМЦКАнализРынка.Caption = "НМЦК";
            this.barButtonItemРасчетНМЦКАнализРынка.Id = 47;
            this.barButtonItemРасчетНМЦКАнализРынка.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemРасчетНМЦКАнализРынка.ImageOptions.Image")));
            this.barButtonItemРасчетНМЦКАнализРынка.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemРасчетНМЦКАнализРынка.ImageOptions.LargeImage")));
            this.barButtonItemРасчетНМЦКАнализРынка.Name = "barButtonItemРасчетНМЦКАнализРынка";
            this.barButtonItemРасчетНМЦКАнализРынка.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemРасчетНМЦКВеб_ItemClick);
            // 
            // barButtonItemНМЦКАнализРынкаКонтракт
            // 
            this.barButtonItemНМЦКАнализРынкаКонтракт.Caption = "НМЦК";
            this.barButtonItemНМЦКАнализРынкаКонтракт.Id = 48;
            this.barButtonItemНМЦКАнализРынкаКонтракт.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemНМЦКАнализРынкаКонтракт.ImageOptions.Image")));
            this.barButtonItemНМЦКАнализРынкаКонтракт.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemНМЦКАнализРынкаКонтракт.ImageOptions.LargeImage")));
            this.barButtonItemНМЦКАнализРынкаКонтракт.Name = "barButtonItemНМЦКАнализРынкаКонтракт";
            this.barButtonItemНМЦКАнализРынкаКонтракт.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemРасчетНМЦКВеб_ItemClick);
            // 
            // barButtonItemDemoArchive
            // 
            this.barButtonItemDemoArchive.ActAsDropDown = true;
            this.barButtonItemDemoArchive.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemDemoArchive.Caption = "Архив";
            this.barButtonItemDemoArchive.DropDownControl = this.popupMenuАрхив;
            this.barButtonItemDemoArchive.Id = 53;
            this.barButtonItemDemoArchive.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDemoArchive.ImageOptions.LargeImage")));
            this.barButtonItemDemoArchive.Name = "barButtonItemDemoArchive";
            this.barButtonItemDemoArchive.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            toolTipItem26.Text = "Формы и инструменты, утратившие свою актуальность";
            superToolTip26.Items.Add(toolTipItem26);
            this.barButtonItemDemoArchive.SuperTip = superToolTip26;
            // 
            // окпд2кпес2008ВЗакупкиButtonItem
            // 
            this.окпд2кпес2008ВЗакупкиButtonItem.Caption = "ОКПД 2\r\nКТРУ";
            this.окпд2кпес2008ВЗакупкиButtonItem.Id = 55;
            this.окпд2кпес2008ВЗакупкиButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("окпд2кпес2008ВЗакупкиButtonItem.ImageOptions.Image")));
            this.окпд2кпес2008ВЗакупкиButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("окпд2кпес2008ВЗакупкиButtonItem.ImageOptions.LargeImage")));
            this.окпд2кпес2008ВЗакупкиButtonItem.Name = "окпд2кпес2008ВЗакупкиButtonItem";
            this.окпд2кпес2008ВЗакупкиButtonItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            toolTipItem27.Text = "Найдите нужный код ОКПД2 в классификаторе или подберите код по частоте использования в ЕИС (с изменениями 78/2023)";
            superToolTip27.Items.Add(toolTipItem27);
            this.окпд2кпес2008ВЗакупкиButtonItem.SuperTip = superToolTip27;
            this.окпд2кпес2008ВЗакупкиButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ОКПД2_КПЕС2008ButtonItemClick);
            // 
            // barButtonItemПГнаНовыйГод
            // 
            this.barButtonItemПГнаНовыйГод.Caption = "ПГ на год";
            this.barButtonItemПГнаНовыйГод.Id = 57;
            this.barButtonItemПГнаНовыйГод.Name = "barButtonItemПГнаНовыйГод";
            // 
            // barButtonItemBrowser
            // 
            this.barButtonItemBrowser.Caption = "Browser";
            this.barButtonItemBrowser.Id = 59;
            this.barButtonItemBrowser.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemBrowser.ImageOptions.Image")));
            this.barButtonItemBrowser.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemBrowser.ImageOptions.LargeImage")));
            this.barButtonItemBrowser.Name = "barButtonItemBrowser";
            this.barButtonItemBrowser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.simpleButtonBrowser_Click);
            // 
            // licenceExpiringBarStaticItem
            // 
            this.licenceExpiringBarStaticItem.Caption = "Оповещение об окончании лицензии";
            this.licenceExpiringBarStaticItem.Id = 60;
            this.licenceExpiringBarStaticItem.Name = "licenceExpiringBarStaticItem";
            this.licenceExpiringBarStaticItem.ShowImageInToolbar = false;
        }
    }

    #pragma warning restore 1591
}
