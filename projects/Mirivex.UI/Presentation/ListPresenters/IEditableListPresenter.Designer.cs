namespace Mirivex.Presentation.ListPresenters
{
    using Mirivex.UICommon;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    
    
    public interface IEditableListPresenter<T>
    {
        
        T SelectedValue { get;}

        bool TryOpen(T item);
        
        event ObjectHandler<T> ValueSelectionChanged;

        IDataSource<IList<T>> DataSource { get; }
    }
}
