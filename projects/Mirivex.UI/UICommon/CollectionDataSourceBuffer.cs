/*
 * Buffers a list of values behind an IDataSource until a consumer is attached. Reads return the
 * consumer's values when present, else the buffer; writes replace the buffer and forward it.
 */
using System.Collections.Generic;

namespace Mirivex.UICommon
{
    public class CollectionDataSourceBuffer<T>
    {
        private readonly LambdaDataSource<ICollection<T>> _lambdaDataSource;
        private ICollectionDataSourceConsumer<T> _collectionDataSourceConsumer;
        public IDataSource<ICollection<T>> DataSource => _lambdaDataSource;

        private readonly List<T> _valueList = new List<T>();

        public CollectionDataSourceBuffer()
        {
            _lambdaDataSource = new LambdaDataSource<ICollection<T>>(GetCollection, SetCollection);
        }

        public void SetConsumer(ICollectionDataSourceConsumer<T> collectionDataSourceConsumer)
        {
            _collectionDataSourceConsumer = collectionDataSourceConsumer;
            // Hands over anything buffered before the consumer was attached.
            _collectionDataSourceConsumer.SetValues(_valueList);
        }

        private ICollection<T> GetCollection()
        {
            return _collectionDataSourceConsumer?.GetValues() ?? _valueList;
        }

        private void SetCollection(ICollection<T> collection)
        {
            if (collection == null) return;

            // Copying first keeps the items when the caller passes this buffer's own list back,
            // since clearing would empty it.
            var items = new List<T>(collection);
            _valueList.Clear();
            _valueList.AddRange(items);

            _collectionDataSourceConsumer?.SetValues(_valueList);
        }
    }
}
