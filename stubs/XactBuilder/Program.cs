// Stand-in for Microsoft's XACT build tool, which does not run here. It reads the cue list (one
// "name category" a line) and writes audio.xgs, Wave Bank.xwb and Sound Bank.xsb in the layouts
// MonoGame 3.8.3 reads. Every cue is a simple sound that plays one silent placeholder wave.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Main splits each cue-list line on whitespace, skips blank lines and ignores words past the
/// second. Categories start with Default at index 0, so a cue with no second word, or one naming
/// Default, gets category 0, and a line "Boom Sfx" adds Sfx as index 1 the first time Sfx appears.
/// Each bank builder writes a whole file into a MemoryStream. The offsets are worked out from fixed
/// header sizes and the lengths of the names before any byte is written.
/// </summary>
static class Program
{
    const int SampleRate = 22050;
    const int SilentBytes = SampleRate; // half a second of 16-bit mono samples

    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: XactBuilder <cue list> <output folder>");
            return 2;
        }

        var cues = new List<string>();
        var categories = new List<string> { "Default" };
        var cueCategory = new List<int>();
        foreach (string raw in File.ReadAllLines(args[0]))
        {
            string[] parts = raw.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) continue;
            string category = parts.Length > 1 ? parts[1] : "Default";
            if (!categories.Contains(category)) categories.Add(category);
            cues.Add(parts[0]);
            cueCategory.Add(categories.IndexOf(category));
        }

        Directory.CreateDirectory(args[1]);
        File.WriteAllBytes(Path.Combine(args[1], "audio.xgs"), GlobalSettings(categories));
        File.WriteAllBytes(Path.Combine(args[1], "Wave Bank.xwb"), WaveBank());
        File.WriteAllBytes(Path.Combine(args[1], "Sound Bank.xsb"), SoundBank(cues, cueCategory));
        Console.WriteLine("XactBuilder: " + cues.Count + " cues, " + categories.Count + " categories -> " + args[1]);
        return 0;
    }

    static byte[] GlobalSettings(List<string> categories)
    {
        const int headerSize = 77;
        int namesOffset = headerSize + categories.Count * 10;
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        w.Write(Encoding.ASCII.GetBytes("XGSF"));
        w.Write((ushort)0); w.Write((ushort)42); w.Write((ushort)0);
        w.Write(0u); w.Write(0u); w.Write((byte)1);
        w.Write((ushort)categories.Count); w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)0);
        w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)0);
        w.Write((uint)headerSize); w.Write((uint)namesOffset);
        w.Write(0u); w.Write(0u); w.Write(0u); w.Write(0u);
        w.Write((uint)namesOffset); w.Write((uint)namesOffset);
        w.Write(0u); w.Write(0u); w.Write(0u);
        foreach (string category in categories)
        {
            w.Write((byte)0xFF); w.Write((ushort)0); w.Write((ushort)0); w.Write((byte)0);
            w.Write((ushort)0); w.Write((byte)0xB4); w.Write((byte)0);
        }
        foreach (string category in categories) WriteName(w, category);
        return stream.ToArray();
    }

    static byte[] WaveBank()
    {
        const int headerSize = 52, bankDataSize = 84, entrySize = 24;
        int waveDataOffset = headerSize + bankDataSize + entrySize;
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        w.Write(Encoding.ASCII.GetBytes("WBND"));
        w.Write(46); w.Write(44);
        w.Write(headerSize); w.Write(bankDataSize);
        w.Write(headerSize + bankDataSize); w.Write(entrySize);
        w.Write(0); w.Write(0);
        w.Write(0); w.Write(0);
        w.Write(waveDataOffset); w.Write(SilentBytes);
        w.Write(0); w.Write(1);
        w.Write(Padded("Wave Bank"));
        w.Write(entrySize); w.Write(0); w.Write(4);
        int format = 0 | 1 << 2 | SampleRate << 5 | 2 << 23 | 1 << 31;
        w.Write(0); w.Write(format); w.Write(0); w.Write(SilentBytes); w.Write(0); w.Write(0);
        w.Write(new byte[SilentBytes]);
        return stream.ToArray();
    }

    static byte[] SoundBank(List<string> cues, List<int> cueCategory)
    {
        const int headerSize = 74;
        var names = new MemoryStream();
        foreach (string cue in cues) WriteName(new BinaryWriter(names), cue);
        int bankNamesOffset = headerSize;
        int cueNamesOffset = bankNamesOffset + 64;
        int simpleCuesOffset = cueNamesOffset + (int)names.Length;
        int soundsOffset = simpleCuesOffset + cues.Count * 5;

        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        w.Write(Encoding.ASCII.GetBytes("SDBK"));
        w.Write((ushort)0); w.Write((ushort)43); w.Write((ushort)0);
        w.Write(0u); w.Write(0u); w.Write((byte)1);
        w.Write((ushort)cues.Count); w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)cues.Count);
        w.Write((byte)1); w.Write((ushort)cues.Count); w.Write((ushort)names.Length); w.Write((ushort)0);
        w.Write((uint)simpleCuesOffset); w.Write(0u); w.Write((uint)cueNamesOffset);
        w.Write(0u); w.Write(0u); w.Write(0u);
        w.Write((uint)bankNamesOffset);
        w.Write(0u); w.Write(0u); w.Write(0u);
        w.Write(Padded("Wave Bank"));
        w.Write(names.ToArray());
        for (int i = 0; i < cues.Count; i++)
        {
            w.Write((byte)0); w.Write((uint)(soundsOffset + i * 12));
        }
        for (int i = 0; i < cues.Count; i++)
        {
            w.Write((byte)0); w.Write((ushort)cueCategory[i]); w.Write((byte)0xB4);
            w.Write((short)0); w.Write((byte)0); w.Write((ushort)0);
            w.Write((ushort)0); w.Write((byte)0);
        }
        return stream.ToArray();
    }

    static void WriteName(BinaryWriter w, string name)
    {
        w.Write(Encoding.ASCII.GetBytes(name));
        w.Write((byte)0);
    }

    static byte[] Padded(string name)
    {
        var bytes = new byte[64];
        Encoding.ASCII.GetBytes(name).CopyTo(bytes, 0);
        return bytes;
    }
}
