// Stand-in for UnityEngine.AssetBundle, TextAsset and scene loading (engine stand-in, see
// README.md). A bundle file here is a zip archive whose entries are its assets: "<name>.bytes"
// (or any other extension) a TextAsset's bytes, "<name>.prefab" and "<name>.unity" a prefab or
// scene as lines "path/of/object:ComponentType,ComponentType", the first line the root.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(m_Bytes); } }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundle : Object
    {
        internal static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        string m_Path;

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            // As the engine does, a bundle file that is loaded and not unloaded is not loaded again.
            if (s_Loaded.Any(b => b.m_Path == Path.GetFullPath(path)))
            {
                Debug.LogError("The AssetBundle '" + path + "' is already loaded.");
                return null;
            }
            var bundle = new AssetBundle { name = Path.GetFileName(path), m_Path = Path.GetFullPath(path) };
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    using (var ms = new MemoryStream())
                    {
                        using (Stream s = entry.Open())
                            s.CopyTo(ms);
                        bundle.m_Entries[entry.FullName] = ms.ToArray();
                    }
                }
            }
            s_Loaded.Add(bundle);
            return bundle;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            // The bundle is loaded synchronously before the request is returned, whereas Unity
            // loads it in the background and fills assetBundle when done.
            return new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) };
        }

        byte[] Entry(string name, string extension)
        {
            foreach (var pair in m_Entries)
            {
                string entryName = Path.GetFileNameWithoutExtension(pair.Key);
                bool sameKind = extension == null ? !pair.Key.EndsWith(".prefab") && !pair.Key.EndsWith(".unity") : pair.Key.EndsWith(extension);
                if (sameKind && (string.Equals(entryName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(pair.Key, name, StringComparison.OrdinalIgnoreCase)))
                    return pair.Value;
            }
            return null;
        }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        public Object LoadAsset(string name, Type type)
        {
            if (type == typeof(GameObject))
            {
                byte[] prefab = Entry(name, ".prefab");
                return prefab == null ? null : BuildTree(prefab, true)[0];
            }
            // Any type other than GameObject gets the entry's bytes as a TextAsset, so
            // LoadAsset<T> with another asset type throws on the cast. Unity returns null for an
            // asset that is not of the requested type.
            byte[] bytes = Entry(name, null);
            return bytes == null ? null : new TextAsset(bytes) { name = name };
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            // The argument is ignored, and no object loaded from the bundle is destroyed. In
            // Unity, passing true destroys those objects as well.
            s_Loaded.Remove(this);
            m_Destroyed = true;
        }

        internal static byte[] FindScene(string sceneName)
        {
            foreach (AssetBundle bundle in s_Loaded)
            {
                byte[] scene = bundle.Entry(sceneName, ".unity");
                if (scene != null)
                    return scene;
            }
            return null;
        }

        // Builds the objects a prefab or scene lists: an asset (out of the scene) or scene objects.
        internal static List<GameObject> BuildTree(byte[] content, bool asAsset)
        {
            var built = new Dictionary<string, GameObject>();
            var roots = new List<GameObject>();
            foreach (string line in System.Text.Encoding.UTF8.GetString(content).Split('\n'))
            {
                string[] parts = line.Trim().Split(':');
                if (parts[0].Length == 0)
                    continue;
                string path = parts[0];
                int slash = path.LastIndexOf('/');
                GameObject go = asAsset ? GameObject.CreateAsset(path.Substring(slash + 1)) : new GameObject(path.Substring(slash + 1));
                if (slash < 0)
                    roots.Add(go);
                else
                    go.transform.SetParent(built[path.Substring(0, slash)].transform, false);
                built[path] = go;
                if (parts.Length > 1)
                {
                    foreach (string typeName in parts[1].Split(','))
                        go.AddComponent(FindType(typeName.Trim()));
                }
            }
            return roots;
        }

        static Type FindType(string typeName)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (Type t in types)
                {
                    if ((t.FullName == typeName || t.Name == typeName) && typeof(Component).IsAssignableFrom(t))
                        return t;
                }
            }
            throw new ArgumentException("No component type " + typeName);
        }
    }
}
