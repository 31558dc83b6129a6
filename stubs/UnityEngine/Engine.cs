// Stand-in for the Unity engine: the player loop that the host drives (frames at a fixed step,
// Awake/Start/Update/FixedUpdate/OnDestroy by name, coroutines, end-of-frame destruction and scene
// loads, a script's exception printed while the frame goes on), Instantiate, the build list of
// scenes, registered prefabs, and the pointer events that Unity's event system would send.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FixedStep = 1f / 60f;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static List<Component> pendingAwake = new List<Component>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
        internal static int assetDepth, buildDepth, frameCount;
        internal static object pendingLevel;
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>True once Application.Quit has been called.</summary>
        public static bool quit;

        /// <summary>Forgets every object, scene, prefab and setting, as a fresh start of the player.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) Kill(g);
            objects.Clear(); destroyQueue.Clear(); pendingAwake.Clear(); coroutines.Clear();
            scenes.Clear(); assets.Clear();
            assetDepth = buildDepth = frameCount = 0;
            pendingLevel = null; quit = false;
            Time.time = 0; Time.timeScale = 1; Time.deltaTime = FixedStep;
            Cursor.visible = true;
            Application.loadedLevel = -1; Application.loadedLevelName = string.Empty;
        }

        /// <summary>Adds a scene to the build list; build makes its objects.</summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        /// <summary>Builds a prefab asset outside the scene and serves it at this Resources path.</summary>
        public static GameObject Prefab(string path, Action<GameObject> build)
        {
            assetDepth++;
            var root = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            build(root);
            assetDepth--;
            assets[path] = root;
            return root;
        }

        /// <summary>Runs frames for this many seconds of unscaled time.</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FixedStep) && !quit; i++) Frame();
        }

        public static void Frame()
        {
            frameCount++;
            Time.deltaTime = FixedStep * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour m in Live())
                if (!m.started)
                {
                    m.started = true;
                    if (Call(m, "Start") is IEnumerator routine) m.StartCoroutine(routine);
                }
            if (Time.timeScale > 0)
                foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "FixedUpdate");
            // Only Awake, Start, Update, FixedUpdate and OnDestroy are called. LateUpdate,
            // OnEnable and OnDisable never run here, unlike Unity.
            foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "Update");
            foreach (Coroutine c in coroutines.ToList())
                if (!c.endOfFrame && c.frame < frameCount && Time.time + 1e-6 >= c.resumeAt) Advance(c);
            foreach (Coroutine c in coroutines.ToList()) if (c.endOfFrame) Advance(c);
            foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
            if (pendingLevel != null) LoadNow();
        }

        static List<MonoBehaviour> Live()
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>()
                .Where(m => m.enabled && !m.destroyed).ToList();
        }

        static object Call(Component c, string name)
        {
            string key = c.GetType().FullName + "." + name;
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type t = c.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = method;
            }
            return method == null ? null : Guard(() => method.Invoke(c, null));
        }

        /// <summary>Runs a script's callback; an exception that it throws is printed and the frame goes on, as in Unity's player.</summary>
        static T Guard<T>(Func<T> callback)
        {
            try { return callback(); }
            catch (Exception e)
            {
                Debug.Log(e is TargetInvocationException ? e.InnerException : e);
                return default(T);
            }
        }

        internal static void AwakePending()
        {
            if (buildDepth > 0) return;
            foreach (Component c in pendingAwake.ToList())
            {
                if (c.destroyed) pendingAwake.Remove(c);
                else if (c.gameObject.activeInHierarchy && pendingAwake.Remove(c))
                {
                    c.awoken = true;
                    if (c is MonoBehaviour) Call(c, "Awake");
                }
            }
        }

        internal static void Advance(Coroutine c)
        {
            if (!c.owner || !c.owner.gameObject.activeInHierarchy || !Guard(c.routine.MoveNext))
            {
                coroutines.Remove(c);
                return;
            }
            c.frame = frameCount;
            c.endOfFrame = c.routine.Current is WaitForEndOfFrame;
            // Only WaitForSeconds and WaitForEndOfFrame change when a routine resumes. Any other
            // yielded value, including a Coroutine, resumes it next frame, where Unity waits for
            // that coroutine to finish.
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
        }

        static void DestroyNow(Object o)
        {
            if (o is GameObject g)
            {
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                Kill(g);
            }
            else if (o is Component c && c.go != null)
            {
                if (c is MonoBehaviour && c.awoken) Call(c, "OnDestroy");
                c.go.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        static void Kill(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToList()) Kill(child.gameObject);
            foreach (Component c in g.components.ToList())
            {
                if (c is MonoBehaviour && c.awoken) Call(c, "OnDestroy");
                c.destroyed = true;
            }
            g.destroyed = true;
            objects.Remove(g);
        }

        internal static void LoadNow()
        {
            // A scene name not in the build list gives -1, and scenes[-1] then throws out of
            // Frame. Unity's LoadLevel logs an error and loads nothing.
            int index = pendingLevel is string name ? scenes.FindIndex(s => s.Key == name) : (int)pendingLevel;
            pendingLevel = null;
            foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keep).ToList()) Kill(g);
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].Key;
            Debug.Log("Loaded scene " + scenes[index].Key);
            buildDepth++;
            scenes[index].Value();
            buildDepth--;
            AwakePending();
        }

        internal static GameObject Copy(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            buildDepth++;
            GameObject copy = CopyTree(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
            buildDepth--;
            AwakePending();
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.SetParent(parent, false);
            copy.transform.CopyFrom(source.transform);
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)c.ShallowCopy();
                clone.go = copy;
                clone.awoken = clone.started = false;
                copy.components.Add(clone);
                if (!copy.asset) pendingAwake.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        // References inside the copy point at the copied objects, as Unity's serializer does.
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
                    else if (v is UnityEventBase e) f.SetValue(c, e.Copy(x => map.TryGetValue(x, out Object m) ? m : x));
                    else if (v is IList list && !(v is string))
                    {
                        IList copy = v is Array a ? (IList)a.Clone() : (IList)Activator.CreateInstance(v.GetType(), list);
                        for (int i = 0; i < copy.Count; i++)
                            if (copy[i] is Object item && map.TryGetValue(item, out Object m)) copy[i] = m;
                        f.SetValue(c, copy);
                    }
                }
        }

        /// <summary>Whether a pointer can reach this object: active, and no CanvasGroup above it blocks raycasts off.</summary>
        static bool Hit(GameObject g)
        {
            // Unlike a Unity raycast, nothing here checks for a Graphic that receives raycasts or
            // for other objects covering this one.
            if (!g || !g.activeInHierarchy) return false;
            for (Transform t = g.transform; t != null; t = t.parent)
            {
                CanvasGroup group = t.GetComponent<CanvasGroup>();
                if (group != null && !group.blocksRaycasts) return false;
            }
            return true;
        }

        static void Send<T>(GameObject g, Action<T> action)
        {
            // Only handlers on this object get the event. Unity's event system passes a click or
            // drop up to the nearest parent that handles it.
            foreach (Component c in g.components.ToList())
                if (c is T handler && !c.destroyed && (!(c is Behaviour b) || b.enabled)) Guard(() => { action(handler); return true; });
        }

        public static bool Click(GameObject g)
        {
            if (!Hit(g)) return false;
            Send<IPointerClickHandler>(g, h => h.OnPointerClick(new PointerEventData(null)));
            return true;
        }

        public static bool Enter(GameObject g)
        {
            if (!Hit(g)) return false;
            Send<IPointerEnterHandler>(g, h => h.OnPointerEnter(new PointerEventData(null)));
            return true;
        }

        /// <summary>Drags an object onto a target: begin drag, drag, drop on the target, end drag.</summary>
        public static bool Drag(GameObject item, GameObject target)
        {
            if (!Hit(item)) return false;
            var data = new PointerEventData(null) { position = target.transform.position };
            Send<IBeginDragHandler>(item, h => h.OnBeginDrag(data));
            Send<IDragHandler>(item, h => h.OnDrag(data));
            if (Hit(target)) Send<IDropHandler>(target, h => h.OnDrop(data));
            Send<IEndDragHandler>(item, h => h.OnEndDrag(data));
            return true;
        }
    }
}
