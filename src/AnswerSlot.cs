/*
 * Passes the event system's drag and drop callbacks on as C# events that carry the slot itself, so
 * one listener subscribed to many slots can tell which slot fired.
 */
using System;

using UnityEngine;
using UnityEngine.EventSystems;

public class AnswerSlot : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IDropHandler
{
    public event Action<AnswerSlot> OnBeginDragEvent;

    public event Action<AnswerSlot> OnDragEvent;

    public event Action<AnswerSlot> OnDropEvent;

    public event Action<AnswerSlot> OnEndDragEvent;
    public void OnBeginDrag(PointerEventData eventData)
    {
        // The null-conditional invoke makes a slot with no subscribers ignore the callback.
        OnBeginDragEvent?.Invoke(this);
    }

    public void OnDrag(PointerEventData eventData)
    {
        OnDragEvent?.Invoke(this);
    }

    public void OnDrop(PointerEventData eventData)
    {
        OnDropEvent?.Invoke(this);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        OnEndDragEvent?.Invoke(this);
    }
}
