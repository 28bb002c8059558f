// Stand-in for Unity's engine (not Unity's code): UI events and widgets, with only the members
// that the game calls. Nothing is drawn; the host prints what is shown.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events {
    public delegate void UnityAction();

    public class UnityEvent {
        List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) {
            calls.Add(call);
        }

        public void Invoke() {
            foreach (UnityAction call in calls.ToList()) call();
        }

        /// <summary>A copy whose listeners on copied objects call the copies.</summary>
        internal UnityEvent Copy(Dictionary<Object, Object> map) {
            UnityEvent e = new UnityEvent();
            foreach (UnityAction call in calls) {
                Object target = call.Target as Object;
                e.calls.Add(target != null && map.ContainsKey(target)
                    ? (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), map[target], call.Method)
                    : call);
            }
            return e;
        }
    }
}

namespace UnityEngine.UI {
    public class Button : Behaviour {
        public Events.UnityEvent onClick = new Events.UnityEvent();
        public bool interactable = true;
    }

    public class Image : Behaviour {
        public Sprite sprite;
        public Color color = Color.white;

        public RectTransform rectTransform {
            get { return (RectTransform)transform; }
        }

        /// <summary>Sprites have no size here, so there is nothing to resize.</summary>
        public void SetNativeSize() {
        }
    }

    public class Text : Behaviour {
        public string text = "";
        public Color color = Color.white;
    }

    public class ScrollRect : Behaviour {
    }
}
