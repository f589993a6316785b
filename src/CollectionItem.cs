/*
 * An ObservableCollection that calls RemoveAction each time an item is removed; LevelController
 * uses it to turn each removed floor into a progress update.
 */
using System;
using System.Collections.ObjectModel;
using UnityEngine.Events;


public class CollectionItem<T> : ObservableCollection<T>
{
    //* 删除操作响应事件
    public UnityAction RemoveAction;

    /// <summary>
    /// Only Remove does anything: Clear raises Reset, which is ignored, and the base method is not
    /// called, so CollectionChanged subscribers get nothing.
    /// </summary>
    protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        switch(e.Action)
        {
            case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                RemoveAction();
            break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
            break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
            break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
            break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
            break;
        }
        
    }
}
