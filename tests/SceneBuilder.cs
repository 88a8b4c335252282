using System.Collections.Generic;
using UnityEngine;

namespace Game.Tests
{
    // Builds a scene's objects as Unity loads them: every object and field first, then activation
    // (Awake/OnEnable) in order, so that scripts see their inspector fields when they wake.
    public class SceneBuilder
    {
        readonly List<(GameObject go, bool active)> made = new List<(GameObject, bool)>();

        public GameObject Obj(string name, Transform parent = null, bool active = true)
        {
            var go = new GameObject(name);
            // Inactive from the start, so adding components and setting fields wakes nothing; Load
            // applies the wanted state later.
            go.SetActive(false);
            if (parent != null) go.transform.SetParent(parent, false);
            made.Add((go, active));
            return go;
        }

        public T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
            => Obj(name, parent, active).AddComponent<T>();

        public static T With<T>(T script, params object[] fieldsAndValues)
        {
            for (int i = 0; i < fieldsAndValues.Length; i += 2) Host.Set(script, (string)fieldsAndValues[i], fieldsAndValues[i + 1]);
            return script;
        }

        public void Load()
        {
            // Objects are activated in creation order, so parents come before their children.
            // Clearing the list means a second Load only touches objects made after the first.
            foreach (var (go, active) in made) go.SetActive(active);
            made.Clear();
        }

        public static Sprite Sprite(string name, int width, int height)
            => UnityEngine.Sprite.Create(new Texture2D(width, height) { name = name }, new Rect(0, 0, width, height), Vector2.zero);
    }
}
