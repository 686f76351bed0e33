/*
 * Parses a binary bundle-info stream into entries of the inherited infoMap, keyed by bundle name.
 * The stream starts with a four-character "ABDB" header, then a count and that many strings
 * forming a string table. Records follow until the stream ends. Each record holds a debug name, a
 * string-table index for the name, a hash string, a dependency count and that many string-table
 * indices. Each record becomes an AssetBundleData whose file name combines the name and the hash.
 */
using UnityEngine;
using System.Text;
using System.IO;

namespace GameFramework
{
    /// <summary>
    /// Class for Reading AssetBundle Info (name, hash, dependencies)
    /// from file.
    /// </summary>
    internal class AssetBundleDataBinaryReader : AssetBundleDataReader
    {
        public override void Read(Stream fs)
        {
            // Streams shorter than the header add no entries and are not read at all.
            if( fs.Length < 4 )
            {
                return;
            }

          BinaryReader br = new BinaryReader(fs);
            char[] identifier = br.ReadChars(4);

            // Check identifier
            if( identifier[0] != 'A' ||  identifier[1] != 'B' || identifier[2] != 'D' || identifier[3] != 'B' )
            {
                return;
            }

            int tableItemCount = br.ReadInt32();
            string[] stringTable = new string[tableItemCount];

            for( int i = 0; i < tableItemCount; ++i )
            {
                stringTable[i] = br.ReadString();
            }

            StringBuilder sb = new StringBuilder();

            string key = string.Empty;

            while(true)
            {
                // Records are read back to back until the position lands exactly on the stream
                // length.
                if( fs.Position == fs.Length )
                {
                    break;
                }

                string debugName = br.ReadString();
                // The name and every dependency are stored as indices into the string table read
                // above, not as inline strings.
                string name = stringTable[br.ReadInt32()];
                string hash = br.ReadString();
                int count = br.ReadInt32();
                string[] dependList = new string[count];

                for( int i = 0; i < count; ++i )
                {
                    dependList[i] = stringTable[br.ReadInt32()];
                }

                sb.Remove(0, sb.Length);
                // Keeps the name up to its first '.', so every name must contain a dot. For
                // example "ui/main.bundle" with hash "9f3a" gives "ui/main_9f3a.ab".
                sb.Append(name.Substring(0, name.IndexOf(".")));
                sb.Append("_");
                sb.Append(hash);
                sb.Append(".ab");
                key = sb.ToString();

                AssetBundleData info = new AssetBundleData();
                info.fullName = name;
                info.fullNameWithHash = key;
                info.crc = hash;
                info.debugName = debugName;
                info.dependencies = dependList;
                // A later record with the same name replaces the earlier entry.
                infoMap[name] = info;
            }

            br.Close();
        }
    }
}
