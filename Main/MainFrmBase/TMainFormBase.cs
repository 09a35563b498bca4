namespace MainFrmBase {
    /// <summary>
    /// The program's main window, captioned from the string table. It closes the splash once shown.
    /// </summary>
    public class TMainFormBase : global::System.Windows.Forms.Form {
        /// <summary>
        /// The splash that the launcher shows while the program starts.
        /// </summary>
        public static global::System.Windows.Forms.Form Splash;
        protected internal virtual void TMainFormBase_Shown(object sender, global::System.EventArgs e) {
            Splash.Close();
        }
        /// <summary>
        /// Creates the main window and runs the message loop with it.
        /// </summary>
        public static void Start(string[] args) {
            global::System.Windows.Forms.Application.Run(new TMainFormBase());
        }
        public TMainFormBase() {
            Text = global::MyStrings.__Global.Strings.GetString("MainCaption");
            Shown += new global::System.EventHandler(TMainFormBase_Shown);
        }
    }
}
