namespace Mirivex.Presentation
{
    using System;
    
    
    public interface IКлассификаторСПереключениемPresenter
    {
        
        event System.EventHandler<OpenКлассификаторEventArgs> ViewOnOpenКлассификаторClicked;

        bool IsModal {get;}

    }
    
    
    public delegate void TypedEventHandler<in TSender, TArgs>(TSender sender, EntityEventArgs<TArgs> e);
    
    public delegate void TypedSenderEventHandler<in TSender>(TSender sender, EventArgs e);
    
    public enum КлассификаторTypeEnum
    {
        
        ПоискКтру,
        
        Окпд2,
    }
}
