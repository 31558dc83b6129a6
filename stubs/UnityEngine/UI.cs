// Stand-in for the Unity engine: UnityEvents, the UI components and the event-system interfaces.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T>(T arg);

    public abstract class UnityEventBase
    {
        internal List<Delegate> calls = new List<Delegate>();
        /// <summary>
        /// This clears every listener, including the ones Copy keeps as persistent, whereas Unity's
        /// RemoveAllListeners removes only listeners added from script.
        /// </summary>
        public void RemoveAllListeners() { calls.Clear(); }

        // A copy keeps the listeners set on objects (Unity's persistent ones), pointed at the copies.
        internal UnityEventBase Copy(Func<Object, Object> map)
        {
            var e = (UnityEventBase)MemberwiseClone();
            e.calls = calls.Where(d => d.Target is Object)
                .Select(d => Delegate.CreateDelegate(d.GetType(), map((Object)d.Target), d.Method)).ToList();
            return e;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke() { foreach (UnityAction call in calls.ToList()) call(); }
    }

    public class UnityEvent<T> : UnityEventBase
    {
        public void AddListener(UnityAction<T> call) { calls.Add(call); }
        public void Invoke(T arg) { foreach (UnityAction<T> call in calls.ToList()) call(arg); }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }

    public class EventSystem : Behaviour { }

    public class PointerEventData
    {
        public Vector2 position;
        public PointerEventData(EventSystem eventSystem) { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;
        public Sprite overrideSprite;
        public Color color = new Color(1, 1, 1, 1);
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }

    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    /// <summary>A click reaches the listeners only while the button is interactable, active and enabled.</summary>
    public class Button : Behaviour, IPointerClickHandler
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable && enabled && gameObject.activeInHierarchy) onClick.Invoke();
        }
    }

    public class Slider : Behaviour
    {
        float current;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        /// <summary>Kept in 0..1; a new value calls the listeners.</summary>
        public float value
        {
            get { return current; }
            set
            {
                // The range is fixed at 0..1 here, whereas Unity's Slider clamps to its minValue
                // and maxValue, which are 0 and 1 by default.
                value = Math.Clamp(value, 0f, 1f);
                if (value == current) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
