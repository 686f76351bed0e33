/*
 * Builds what the device build reads from StreamingAssets: zip-format bundles and a binary index
 * of bundle names, hashes and dependencies. WriteBundle stores each named byte array as one zip
 * entry. WriteIndex writes a deduplicated string table, then records that refer to names by their
 * position in that table. InstallHotFix chains the two for one bundle that carries the hot-update
 * dll: it writes the bundle first, then an index that lists only that bundle.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;

/// <summary>
/// What the device build ships in StreamingAssets: asset bundles (the engine stand-in's zip
/// format) and the bundle index ("ABDB": a string table, then one record per bundle).
/// </summary>
public static class AndroidPackage
{
    public class Record
    {
        public string DebugName;
        public string Name;
        public string Hash;
        public string[] Dependencies = new string[0];
    }

    public static void WriteIndex(Stream stream, IList<Record> records)
    {
        var table = new List<string>();
        foreach (Record r in records)
        {
            // The list copies Dependencies and then appends the record's own Name, so a record's
            // dependencies enter the table before its name. With A depending on X and B depending
            // on A, the table is [X, A, B]. Every IndexOf below therefore finds its name and never
            // returns -1.
            foreach (string n in new List<string>(r.Dependencies) { r.Name })
            {
                if (!table.Contains(n))
                    table.Add(n);
            }
        }
        // leaveOpen is true, so the caller's stream is not closed. The writer is also never
        // disposed, so the final Flush is what pushes its buffered bytes into the stream.
        var writer = new BinaryWriter(stream, Encoding.UTF8, true);
        // The four chars go out as four UTF-8 bytes with no length prefix, unlike the strings that
        // follow, which BinaryWriter prefixes with their length.
        writer.Write("ABDB".ToCharArray());
        writer.Write(table.Count);
        table.ForEach(writer.Write);
        foreach (Record r in records)
        {
            writer.Write(r.DebugName);
            writer.Write(table.IndexOf(r.Name));
            writer.Write(r.Hash);
            // A record built without dependencies keeps the empty default array and writes a count
            // of 0 with no indices after it.
            writer.Write(r.Dependencies.Length);
            foreach (string d in r.Dependencies)
                writer.Write(table.IndexOf(d));
        }
        writer.Flush();
    }

    public static void WriteBundle(string path, IDictionary<string, byte[]> assets)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // File.Delete does nothing when the file is missing. An old file must be gone because
        // Create mode will not open a file that already exists.
        File.Delete(path);
        using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
        {
            foreach (var asset in assets)
            {
                using (Stream s = zip.CreateEntry(asset.Key).Open())
                    s.Write(asset.Value, 0, asset.Value.Length);
            }
        }
    }

    /// <summary>Packs the hot-update dll as the bundle dll/hotfix.ab, with its index.</summary>
    public static void InstallHotFix(byte[] dll)
    {
        string hash = "5d1a";
        // The bundle file name carries the same hash string that the index record stores in Hash,
        // while the record's Name stays dll/hotfix.ab.
        WriteBundle(Application.streamingAssetsPath + "/dll/hotfix_" + hash + ".ab", new Dictionary<string, byte[]> { { "hotfix.bytes", dll } });
        using (FileStream index = File.Create(Application.streamingAssetsPath + "/dep.all"))
            WriteIndex(index, new[] { new Record { DebugName = "hotfix", Name = "dll/hotfix.ab", Hash = hash } });
    }
}
