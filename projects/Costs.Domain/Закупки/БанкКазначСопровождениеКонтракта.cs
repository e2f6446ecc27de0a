using System;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Информация о банковском и казначейском сопровождении закупки
    /// </summary>
    public class БанкКазначСопровождениеКонтракта
    {
        /// <summary>
        /// Необходимо ли банковское сопровождение
        /// </summary>
        public virtual bool БанковскоеСопровождение { get; set; }
        /// <summary>
        /// Необходимо ли казначейское сопровождение
        /// </summary>
        public virtual bool КазначейскоеСопровождение { get; set; }
        /// <summary>
        /// Тип казначейского сопровождения
        /// </summary>
        public virtual ТипКазначейскогоСопровождения ТипКазначейскогоСопровождения { get; set; }

        /// <summary>
        /// Копирует данные из другого экземпляра
        /// </summary>
        /// <param name="src"></param>
        public virtual void ReadFrom(БанкКазначСопровождениеКонтракта src)
        {
            // Copies all three settings; src must not be null.
            БанковскоеСопровождение = src.БанковскоеСопровождение;
            КазначейскоеСопровождение = src.КазначейскоеСопровождение;
            ТипКазначейскогоСопровождения = src.ТипКазначейскогоСопровождения;
        }
    }

    /// <summary>
    /// Extension methods for БанкКазначСопровождение
    /// </summary>
    public static class БанкКазначСопровождениеКонтрактаExtensions
    {
        /// <exception cref="ArgumentException"></exception>
        public static string GetТипКазначейскогоСопровождения(this БанкКазначСопровождениеКонтракта банкКазначСопровождениеКонтракта)
        {
            // Maps the treasury support type to its export code.
            switch (банкКазначСопровождениеКонтракта.ТипКазначейскогоСопровождения)
            {
                case ТипКазначейскогоСопровождения.ALL:
                    return "ALL";
                case ТипКазначейскогоСопровождения.ADV:
                    return "ADV";
                default:
                    // Any value other than the two listed, including an undefined cast value,
                    // throws rather than yielding a code.
                    throw new ArgumentException("Неизвестный тип казначейского сопровождения");
            }
        }

    }
}
