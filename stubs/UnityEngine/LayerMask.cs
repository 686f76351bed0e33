// Stand-in for UnityEngine.LayerMask (engine stand-in, see README.md): layer names are Unity's
// built-in ones and the project's, which ProjectSettings/TagManager.txt beside the program lists.
using System;
using System.IO;

namespace UnityEngine
{
    public struct LayerMask
    {
        static string[] s_Names;
        int m_Mask;

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

        static string[] Names
        {
            get
            {
                if (s_Names == null)
                {
                    string[] names = new string[32];
                    names[0] = "Default";
                    names[1] = "TransparentFX";
                    names[2] = "Ignore Raycast";
                    names[4] = "Water";
                    names[5] = "UI";
                    string file = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.txt");
                    if (File.Exists(file))
                    {
                        foreach (string line in File.ReadAllLines(file))
                        {
                            // Each line of the file is a layer index, a space and the layer's
                            // name. In Unity the names come from the project's tag manager
                            // settings instead.
                            string[] parts = line.Split(new[] { ' ' }, 2);
                            int index;
                            if (parts.Length == 2 && int.TryParse(parts[0], out index))
                                names[index] = parts[1].Trim();
                        }
                    }
                    s_Names = names;
                }
                return s_Names;
            }
        }

        public static int NameToLayer(string layerName) { return Array.IndexOf(Names, layerName); }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string n in layerNames)
            {
                int layer = NameToLayer(n);
                if (layer >= 0)
                    mask |= 1 << layer;
            }
            return mask;
        }
    }
}
