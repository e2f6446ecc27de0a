namespace Mirivex.Clr
{
    /// <summary>
    /// Именованное значение, получаемое после инициализации источником типа TInit
    /// (например, параметр ссылки: имя - GetName, значение - GetValue).
    /// </summary>
    public interface IValueProvider<in TInit, out TValue>
    {
        void Init(TInit valueProvider);

        TValue GetValue();

        string GetName();
    }

    /// <summary>
    /// Основа поставщика значения: Init передаёт источник в InitInternal и запоминает, удалась ли
    /// инициализация (поле initialized).
    /// </summary>
    public abstract class ValueProviderBase<TInit, TValue> : IValueProvider<TInit, TValue>
    {
        protected bool initialized;

        public void Init(TInit valueProvider)
        {
            initialized = InitInternal(valueProvider);
        }

        protected abstract bool InitInternal(TInit valueProvider);

        public abstract TValue GetValue();

        public virtual string GetName()
        {
            return GetType().Name;
        }
    }

    /// <summary>
    /// Поставщик постоянного значения с заданным именем.
    /// </summary>
    public class DummyValueProvider<TInit, TValue> : IValueProvider<TInit, TValue>
    {
        private readonly string name;
        private readonly TValue value;

        public DummyValueProvider(string name, TValue value)
        {
            this.name = name;
            this.value = value;
        }

        public void Init(TInit valueProvider)
        {
        }

        public TValue GetValue() => value;

        public string GetName() => name;
    }
}
