// Stand-in for the Unity engine, used only to compile and run the game's scripts here (written from the callers and Unity's public API documentation).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>An asset, never in the scene: no Update. CreateInstance runs Awake and OnEnable.</summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T), null); }

        internal static ScriptableObject CreateInstance(Type type, Action<ScriptableObject> fill)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            if (fill != null) fill(so);
            EngineLoop.Send(so, "Awake");
            EngineLoop.Send(so, "OnEnable");
            return so;
        }
    }

    public class TextAsset : Object
    {
        readonly string m_Text;
        public TextAsset(string text) { m_Text = text; }
        public string text { get { return m_Text; } }
        public override string ToString() { return m_Text; }
    }

    /// <summary>Assets from the folder "Resources" beside the running assembly. TextAsset: the file with any extension.
    /// ScriptableObject: filled from &lt;path&gt;.json. Anything else without a file is missing art: a blank placeholder
    /// asset named after the path (for a component type, a placeholder object holding one).</summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance;
            string key = type.FullName + ":" + path;
            if (s_Cache.TryGetValue(key, out Object cached) && cached) return cached;
            string file = FindFile(path);
            string assetName = Path.GetFileName(path);
            Object asset = null;
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                string json = Path.Combine(Root, path + ".json");
                if (File.Exists(json))
                    asset = ScriptableObject.CreateInstance(type, so => { using (var doc = Parse(json)) Fill(so, doc.RootElement); });
            }
            else if (file != null && (type == typeof(TextAsset) || type == typeof(Object)))
                asset = new TextAsset(File.ReadAllText(file));
            else if (type == typeof(TextAsset)) asset = null;
            else if (type == typeof(Object) || type == typeof(GameObject)) asset = new GameObject(assetName, true);
            else if (typeof(Component).IsAssignableFrom(type)) asset = new GameObject(assetName, true).AddComponent(type);
            else if (!type.IsAbstract) asset = (Object)Activator.CreateInstance(type, true);
            if (asset is null) return null;
            asset.name = assetName;
            s_Cache[key] = asset;
            return asset;
        }

        static string FindFile(string path)
        {
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
            string n = Path.GetFileName(path);
            if (!Directory.Exists(dir)) return null;
            // A path that includes the file's extension also finds the file here, whereas Unity
            // expects the extension left out. An exact file-name match wins over a match by name
            // without extension, and remaining ties go to the first path in ordinal order.
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta"))
                .Where(f => Path.GetFileName(f) == n || Path.GetFileNameWithoutExtension(f) == n)
                .OrderBy(f => Path.GetFileName(f) == n ? 0 : 1).ThenBy(f => f, StringComparer.Ordinal).FirstOrDefault();
        }

        static JsonDocument Parse(string file)
        {
            return JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
        }

        // Serialized fields: public or [SerializeField], not [NonSerialized], base classes too.
        static void Fill(object target, JsonElement json)
        {
            if (json.ValueKind != JsonValueKind.Object) return;
            for (Type t = target.GetType(); t != null && t != typeof(Object) && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
                    if (json.TryGetProperty(f.Name, out JsonElement v)) f.SetValue(target, Convert(v, f.FieldType));
                }
        }

        static object Convert(JsonElement v, Type type)
        {
            if (v.ValueKind == JsonValueKind.Null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (type.IsEnum)
                return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString(), true) : Enum.ToObject(type, v.GetInt64());
            if (type == typeof(bool)) return v.ValueKind == JsonValueKind.Number ? v.GetDouble() != 0 : v.GetBoolean();
            if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(v.GetDouble(), type);
            if (typeof(Object).IsAssignableFrom(type)) return null; // references to other assets are not read
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type et = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
                foreach (JsonElement e in v.EnumerateArray()) list.Add(Convert(e, et));
                if (!type.IsArray) return list;
                Array a = Array.CreateInstance(et, list.Count);
                list.CopyTo(a, 0);
                return a;
            }
            object o = Activator.CreateInstance(type, true);
            Fill(o, v);
            return o;
        }
    }
}
