/*
 * Splash window, 192 by 151, centered, showing one resource image, without control box or taskbar
 * entry.
 */
namespace SplashFrm_Namespace {
    public class SplashFrm : global::System.Windows.Forms.Form {
        protected internal global::System.Windows.Forms.PictureBox PictureBox1;
        internal void InitializeComponent() {
            global::System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(typeof(SplashFrm));
            PictureBox1 = new global::System.Windows.Forms.PictureBox();
            ((global::System.ComponentModel.ISupportInitialize) PictureBox1).BeginInit();
            SuspendLayout();
            PictureBox1.Image = resources.GetObject("PictureBox1.Image") as global::System.Drawing.Image;
            PictureBox1.Location = new global::System.Drawing.Point(60, 55);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new global::System.Drawing.Size(72, 40);
            PictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 0;
            PictureBox1.TabStop = false;
            ClientSize = new global::System.Drawing.Size(192, 151);
            ControlBox = false;
            Controls.Add(PictureBox1);
            FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            Name = "SplashFrm";
            ShowInTaskbar = false;
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += new global::System.EventHandler(SplashFrm_Load);
            ((global::System.ComponentModel.ISupportInitialize) PictureBox1).EndInit();
            ResumeLayout(false);
        }
        protected internal virtual void SplashFrm_Load(object sender, global::System.EventArgs e) {
        }
        public SplashFrm() {
            InitializeComponent();
        }
    }
}
