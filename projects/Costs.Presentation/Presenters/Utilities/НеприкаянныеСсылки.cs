using Mirivex.Clr.Standard;

namespace Costs.Presentation.Presenters.Utilities
{
    /// <summary>
    /// Legal references that have no place in another list; the Description text is what users see.
    /// </summary>
    public enum НеприкаянныеСсылки
    {
        /// <summary>
        /// ч.18 ст.34 44-ФЗ. 
        /// </summary>
        [Description("ч.18 ст.34 44-ФЗ")]
        Часть18Статья34фз44ВозможностьИзменитьКоличество,

        /// <summary>
        /// ч.9 ст.95 44-ФЗ. 
        /// </summary>
        [Description("ч.9 ст.95 44-ФЗ")]
        Часть9Статья95фз44ВозможностьОдностороннегоОтказа,

        /// <summary>
        /// ст.37 44-ФЗ. 
        /// Об антидемпинговых мерах
        /// </summary>
        [Description("ст.37 44-ФЗ")]
        Статья37фз44ОбАнтидемпинговыхМерах,

        /// <summary>
        /// ч.10 ст.94 44-ФЗ. 
        /// </summary>
		[Description("ч.10 ст.94 44-ФЗ")]
        Часть10Статья94фз44ОПрикрепляемыхДокументах,

        /// <summary>
        /// ст.42 44-ФЗ. 
        /// </summary>
        [Description("ст.42 44-ФЗ")]
        Статья42фз44ОбИзвещении,

		/// <summary>
		/// ч.15 ст.4 223-ФЗ
		/// </summary>
		[Description("ч.15 ст.4 223-ФЗ")]
        Статья4ч15фз223ТребованиеОПривлеченииСмп,

        /// <summary>
        /// ч.24 ст.22 44-ФЗ
        /// </summary>
        [Description("ч.24 ст.22 44-ФЗ")]
        НеКоличествоОКонтракте,
        
        /// <summary>
        /// The Description holds the reference shown to users.
        /// </summary>
        [Description("п.7а Порядка Приказа 1064н")]
        ЛпНетВГражданскомОбороте,

        /// <summary>
        /// Постановление 620
        /// </summary>
        [Description("Постановление 620")]
        Постановление620,
    }
}
