namespace ChroniclesLauncher;

/// <summary>Imports a PlayStation memory card image into a slot's card file.</summary>
public static class MemoryCardStorage
{
    // A raw card image is 128 KiB: 16 blocks of 8 KiB, the first starting with "MC".
    const int CardSize = 128 * 1024;

    // The previous card is kept as <card>.bak before it is replaced. A file that is not a
    // raw card image throws, and the card is left as it was.
    public static void Import(string source, string card)
    {
        if (new FileInfo(source).Length != CardSize)
            throw new InvalidDataException("This file is not a PlayStation memory card image (a raw card is exactly 128 KiB).");
        // Read whole before anything is written, so importing the card onto itself loses nothing.
        var image = File.ReadAllBytes(source);
        if (image is not [(byte)'M', (byte)'C', ..])
            throw new InvalidDataException("This file is not a PlayStation memory card image (it does not start with \"MC\").");
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(card))!);
        if (File.Exists(card))
            File.Copy(card, card + ".bak", true);
        File.WriteAllBytes(card, image);
    }
}
