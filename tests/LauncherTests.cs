/// <summary>
/// The launcher's jobs, in one class so that they never run at once: LzwDecoder's state is static.
/// </summary>
public class LauncherTests {
    /// <summary>
    /// Packs codes least significant bit first, as LzwDecoder.ReadCode reads them: the k-th code
    /// since a table restart at the width for entry 256 + k, a restart after every 3840 codes.
    /// </summary>
    private static global::System.IO.Stream Pack(params int[] codes) {
        global::System.IO.MemoryStream packed = new global::System.IO.MemoryStream();
        int value = 0;
        int count = 0;
        for (int index = 0; index < codes.Length; index++) {
            int next = 256 + index % 3840;
            value |= codes[index] << count;
            for (count += next < 512 ? 9 : next < 1024 ? 10 : next < 2048 ? 11 : 12; count >= 8; count -= 8) {
                packed.WriteByte((byte) value);
                value >>= 8;
            }
        }
        if (count > 0) {
            packed.WriteByte((byte) value);
        }
        packed.Position = 0;
        return packed;
    }
    private static string Decompress(global::System.IO.Stream input) {
        global::System.IO.MemoryStream output = new global::System.IO.MemoryStream();
        global::System.IO.Stream outputStream = output;
        global::LzwDecoder.Decompress(input, ref outputStream);
        return global::System.Text.Encoding.ASCII.GetString(output.ToArray());
    }
    [global::Xunit.Fact]
    public void DecompressDecodesLiteralsTableEntriesAndTheEntryBeingDefined() {
        // A, B, then 256 = "AB", then 258, the entry that this code itself defines: "ABA".
        global::Xunit.Assert.Equal("ABABABA", Decompress(Pack(65, 66, 256, 258)));
        // Four 9-bit codes leave four spare bits at the end; the next decode must not read them.
        global::Xunit.Assert.Equal("CDC", Decompress(Pack(67, 68, 67)));
    }
    [global::Xunit.Fact]
    public void DecompressWidensCodesTo12BitsAndRestartsTheTableAt4095() {
        int[] codes = new int[4000];
        char[] expected = new char[codes.Length];
        for (int index = 0; index < codes.Length; index++) {
            codes[index] = index % 128;
            expected[index] = (char) codes[index];
        }
        global::Xunit.Assert.Equal(new string(expected), Decompress(Pack(codes)));
    }
    [global::Xunit.Fact]
    public void DecompressRejectsACodeAboveTheNextEntry() {
        global::System.Exception error = global::Xunit.Assert.Throws<global::System.Exception>(() => Decompress(Pack(65, 257)));
        global::Xunit.Assert.Equal("Error: illegal code", error.Message);
        // The failed decode stopped with six spare bits; the next one must not read them.
        global::Xunit.Assert.Equal("E", Decompress(Pack(69)));
    }
    private static global::System.Reflection.Assembly Resolve(string name) {
        return global::Launcher.ResolveAssembly(null, new global::System.ResolveEventArgs(name));
    }
    [global::Xunit.Fact]
    public void ResolveAssemblyLoadsTheEmbeddedMainLibrary() {
        global::System.Reflection.Assembly main = Resolve("Main, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null");
        global::Xunit.Assert.Equal("Main", main.GetName().Name);
        global::Xunit.Assert.NotNull(main.GetType("MainFrmBase.TMainFormBase"));
        // A second request for the same library gets the same assembly, not a fresh copy.
        global::Xunit.Assert.Same(main, Resolve("Main"));
        global::Xunit.Assert.Null(Resolve("Main.resources, Version=0.0.0.0, Culture=en"));
        global::Xunit.Assert.Null(Resolve("Unlisted"));
        global::Xunit.Assert.Null(Resolve("Common"));
    }
    [global::Xunit.Fact]
    public void MainShowsTheSplashThenTheMainWindowWithItsCaption() {
        string[] openForms = null;
        int ticks = 0;
        global::System.Windows.Forms.Timer timer = new global::System.Windows.Forms.Timer();
        timer.Interval = 100;
        timer.Tick += delegate {
            global::System.Windows.Forms.FormCollection forms = global::System.Windows.Forms.Application.OpenForms;
            openForms = new string[forms.Count];
            for (int index = 0; index < forms.Count; index++) {
                openForms[index] = forms[index].GetType().Name + ": " + forms[index].Text;
            }
            // Waits for the splash to close, or gives up after ten seconds.
            if (forms.Count == 1 || ++ticks == 100) {
                timer.Stop();
                global::System.Windows.Forms.Application.Exit();
            }
        };
        timer.Start();
        global::Launcher.Main(new string[0]);
        global::Xunit.Assert.Equal(new string[] { "TMainFormBase: Main Window" }, openForms);
    }
}
