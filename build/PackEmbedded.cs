/// <summary>
/// Build task, not part of Launcher.exe: packs an assembly into a .resources file the way
/// Launcher.LoadDecompressedResource reads it. The LZW encoder mirrors LzwDecoder: each code at the
/// width for the next free code, least significant bit first, the table restarting at 4095; each
/// byte is then XORed with 175. The one object is named like the resource.
/// </summary>
public class PackEmbedded : global::Microsoft.Build.Utilities.Task {
    [global::Microsoft.Build.Framework.Required]
    public string Input { get; set; }
    [global::Microsoft.Build.Framework.Required]
    public string Output { get; set; }
    [global::Microsoft.Build.Framework.Required]
    public string Name { get; set; }
    private global::System.IO.MemoryStream packed;
    private uint spareValue;
    private int spareCounter;
    /// <summary>
    /// Writes a code at the width that LzwDecoder.GetRemainingCapacity gives for the next free code.
    /// </summary>
    private void WriteCode(int code, int nextCode) {
        int bits = nextCode < 512 ? 9 : nextCode < 1024 ? 10 : nextCode < 2048 ? 11 : 12;
        spareValue |= (uint) code << spareCounter;
        spareCounter += bits;
        while (spareCounter >= 8) {
            packed.WriteByte((byte) ((spareValue & 255U) ^ 175U));
            spareValue >>= 8;
            spareCounter -= 8;
        }
    }
    public override bool Execute() {
        byte[] data = global::System.IO.File.ReadAllBytes(Input);
        global::System.Collections.Generic.Dictionary<int, int> table = new global::System.Collections.Generic.Dictionary<int, int>();
        packed = new global::System.IO.MemoryStream();
        spareValue = 0;
        spareCounter = 0;
        int nextCode = 256;
        int current = data[0];
        for (int index = 1; index < data.Length; index++) {
            int key = (current << 8) | data[index];
            int found;
            if (table.TryGetValue(key, out found)) {
                current = found;
                continue;
            }
            WriteCode(current, nextCode);
            // The decoder defines one entry behind the encoder and restarts after the code it reads at 4095.
            if (nextCode == 4095) {
                table.Clear();
                nextCode = 256;
            } else {
                table[key] = nextCode++;
            }
            current = data[index];
        }
        WriteCode(current, nextCode);
        if (spareCounter > 0) {
            packed.WriteByte((byte) (spareValue ^ 175U));
        }
        global::System.Resources.ResourceWriter writer = new global::System.Resources.ResourceWriter(Output);
        writer.AddResource(Name, packed.ToArray());
        writer.Close();
        return true;
    }
}
