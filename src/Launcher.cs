/// <summary>
/// Starts the application behind a splash form and serves selected dependent libraries from this
/// assembly's own resources. Main shows the splash, hooks AssemblyResolve, then hands off to the
/// main form. When the runtime cannot find a listed library, ResolveAssembly cuts the display name
/// down to the simple name. LoadEmbeddedAssembly then returns a cached assembly or builds one from
/// the resource of that name. Each resource byte is XORed with a fixed value and LZW-decoded
/// through LzwDecoder before Assembly.Load. A failure at any stage gives null, and the runtime then
/// reports the unresolved assembly itself.
/// </summary>
public class Launcher {
    /// <summary>
    /// The ResourceManager's base name and the object name are both the given name. Any failure is
    /// swallowed and gives null, including a missing resource, whose null array makes the
    /// MemoryStream constructor throw.
    /// </summary>
    internal static byte[] LoadDecompressedResource(string name, bool unusedFlag) {
        byte[] result = null;
        try {
            global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager(name, global::System.Reflection.Assembly.GetExecutingAssembly());
            byte[] data = manager.GetObject(name) as byte[];
            if (data != null) {
                for (int index = 0; index < data.Length; index++) {
                    data[index] = (byte) (data[index] ^ global::DMainFrm.__Global.seed);
                }
            }
            global::System.IO.MemoryStream input = new global::System.IO.MemoryStream(data);
            global::System.IO.MemoryStream output = new global::System.IO.MemoryStream();
            global::System.IO.Stream outputStream = output;
            global::LzwDecoder.Decompress(input, ref outputStream);
            // Decompress has already closed this stream, but MemoryStream.ToArray still returns
            // the contents after Close.
            result = output.ToArray();
        } catch (global::System.Exception) {
        }
        return result;
    }
    /// <summary>
    /// The embedded libraries loaded so far, by simple name, so that a repeated request gets the same
    /// assembly instead of a fresh copy.
    /// </summary>
    internal static readonly global::System.Collections.Generic.Dictionary<string, global::System.Reflection.Assembly> LoadedAssemblies = new global::System.Collections.Generic.Dictionary<string, global::System.Reflection.Assembly>();
    /// <summary>
    /// Returns null when the resource is missing or Assembly.Load throws; neither case is cached,
    /// so a later request tries again.
    /// </summary>
    internal static global::System.Reflection.Assembly LoadEmbeddedAssembly(string name) {
        global::System.Reflection.Assembly assembly = null;
        if (global::Launcher.LoadedAssemblies.TryGetValue(name, out assembly)) {
            return assembly;
        }
        byte[] data = global::Launcher.LoadDecompressedResource(name, false);
        if (data == null) {
            return assembly;
        }
        try {
            assembly = global::System.Reflection.Assembly.Load(data);
            global::Launcher.LoadedAssemblies[name] = assembly;
        } catch (global::System.Exception) {
        }
        return assembly;
    }
    internal static global::System.Reflection.Assembly ResolveAssembly(object sender, global::System.ResolveEventArgs args) {
        string name;
        // Display names run like "Name, Version=..., Culture=..."; everything from the first comma
        // on is dropped, so only the simple name selects the resource.
        int comma = args.Name.IndexOf(',');
        if (comma >= 0) {
            name = args.Name.Substring(0, comma);
        } else {
            name = args.Name;
        }
        // Satellite resource lookups are not answered here; null leaves them to the runtime's own
        // probing.
        if (name.EndsWith(".resources")) {
            return null;
        }
        // Only names in these two lists are served; any other name returns null.
        if (name == "WPFPlug" || name == "Common" || name == "FormDesigner" || name == "WinDebug" || name == "AFDForms" || name == "MyPdbReader" || name == "MyDwarfReader" || name == "NDW" || name == "SharpDisasm" || name == "NativeDebug" || name == "AFDProxy" || name == "WPFProxy" || name == "Main") {
            return global::Launcher.LoadEmbeddedAssembly(name);
        }
        if (string.Equals(name, "System.Collections.Immutable") || string.Equals(name, "System.Reflection.Metadata") || string.Equals(name, "System.Memory") || string.Equals(name, "System.Numerics.Vectors") || string.Equals(name, "System.Runtime.CompilerServices.Unsafe")) {
            return global::Launcher.LoadEmbeddedAssembly(name);
        }
        return null;
    }
    /// <summary>
    /// Kept apart from Main so the types it names are resolved when this method is compiled, after
    /// AssemblyResolve is hooked.
    /// </summary>
    internal static void StartMainForm(string[] args, global::System.Windows.Forms.Form splash) {
        global::MyStrings.__Global.Strings_Initialize("strings", true);
        global::MainFrmBase.TMainFormBase.Splash = splash;
        global::MainFrmBase.TMainFormBase.Start(args);
    }
    [System.STAThread]
    [System.LoaderOptimizationAttribute(System.LoaderOptimization.MultiDomainHost)]
    public static void Main(string[] args) {
        global::SplashFrm_Namespace.SplashFrm splash = new global::SplashFrm_Namespace.SplashFrm();
        splash.Show();
        splash.Refresh();
        // Hooked before StartMainForm runs so the libraries the main form needs can come from
        // resources.
        global::System.AppDomain.CurrentDomain.AssemblyResolve += new global::System.ResolveEventHandler(global::Launcher.ResolveAssembly);
        global::Launcher.StartMainForm(args, splash);
    }
    public Launcher() {
    }
}
