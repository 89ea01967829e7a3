// Stand-in for the Unity engine, written from what src/ calls: objects, components and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Destroy here removes the object at once and takes only a GameObject, so passing a
        /// component throws InvalidCastException; Unity also destroys components and finishes
        /// destruction at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) => Engine.Remove((GameObject)obj);

        // A destroyed object equals null, as in the engine.
        public static bool operator ==(Object a, Object b) =>
            ReferenceEquals(a?.destroyed == false ? a : null, b?.destroyed == false ? b : null);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            // A destroyed object throws InvalidOperationException here; Unity throws
            // MissingReferenceException.
            if (destroyed) throw new InvalidOperationException(name + " has been destroyed");
            if (activeSelf == value) return;
            activeSelf = value;
            if (value)
            {
                foreach (var behaviour in Behaviours()) behaviour.Enable();
            }
            else
            {
                // Deactivating only stops coroutines here; Unity also calls OnDisable on the
                // object's behaviours.
                Engine.StopCoroutines(this);
            }
        }

        internal List<MonoBehaviour> Behaviours() => components.OfType<MonoBehaviour>().ToList();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public static void print(object message) => Console.WriteLine(message);

        /// <summary>
        /// The first step runs even on an inactive object here; Unity refuses to start a coroutine
        /// on an inactive object and logs an error.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Run(new Engine.Routine { owner = this, body = routine });

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            Call("OnEnable");
        }

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    // One game's objects, their lifecycle and coroutines, run on the host's frames.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static double time;
        static int frame;

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal double resumeAt;
            internal int frame;
        }

        // New objects wake and start, then the frame's seconds pass: Update runs and coroutines resume.
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            frame++;
            Awaken();
            foreach (var behaviour in Live().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            time += seconds;
            foreach (var behaviour in Live().Where(b => b.started)) behaviour.Call("Update");
            foreach (var routine in routines.ToList())
            {
                if (routines.Contains(routine) && routine.frame < frame && time >= routine.resumeAt) Run(routine);
            }
        }

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            time = 0;
            frame = 0;
            Input.acceleration = default;
        }

        // Sets a field by name, as a scene file sets a [SerializeField] private one.
        public static void SetField(object target, string field, object value) =>
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .SetValue(target, value);

        internal static void Awaken()
        {
            foreach (var behaviour in Live().Where(b => !b.awoken)) behaviour.Enable();
        }

        internal static void Remove(GameObject gameObject)
        {
            objects.Remove(gameObject);
            StopCoroutines(gameObject);
            gameObject.destroyed = true;
        }

        internal static void StopCoroutines(GameObject gameObject) => routines.RemoveAll(r => r.owner.gameObject == gameObject);

        internal static void Run(Routine routine)
        {
            routines.Remove(routine);
            if (!routine.body.MoveNext()) return;
            routine.frame = frame;
            routine.resumeAt = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
            if (Alive(routine.owner)) routines.Add(routine);
        }

        static IEnumerable<MonoBehaviour> Live() => objects.ToList().SelectMany(o => o.Behaviours()).Where(Alive);

        static bool Alive(MonoBehaviour behaviour) =>
            behaviour.gameObject.activeSelf && !behaviour.gameObject.destroyed;
    }
}
