using System.Drawing;
using System.Windows.Forms;

namespace Garvevia.ui
{
    public class FrmIntro : Form
    {
        private static volatile FrmIntro splashForm;
        private static readonly System.Threading.ManualResetEvent handleReady = new System.Threading.ManualResetEvent(false);

        private System.ComponentModel.IContainer components;
        private Label lblVersion;
        private ProgressBar progressBar1;
        private Label lblGarvevia;

        public FrmIntro()
        {
            // загрузить user control 
            InitializeComponent();
            // вывести версию в label
            lblVersion.Text = Application.ProductVersion;
        }

        public static void ShowSplashScreen()
        {
            if (splashForm != null)
                return;
            handleReady.Reset();
            var form = new FrmIntro();
            form.HandleCreated += (s, e) => handleReady.Set();
            splashForm = form;
            // запускаем форму в отдельном потоке
            var thread = new System.Threading.Thread(ShowForm);
            thread.IsBackground = true;
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
        }

        // код метода запуска формы в отдельном потоке
        private static void ShowForm()
        {
            if (splashForm != null) { 
                Application.Run(splashForm); 
            }
        }

        delegate void CloseDelegate();

        public static void CloseForm()
        {
            var formInstance = splashForm;          
            if (formInstance == null)
                return;
            handleReady.WaitOne();
            formInstance.Invoke(new CloseDelegate(CloseFormInternal));
        }

        private static void CloseFormInternal()
        {
            if (splashForm != null) { 
                splashForm.Close();
                splashForm = null;                
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblVersion = new Label();
            lblGarvevia = new Label();
            progressBar1 = new ProgressBar();
            SuspendLayout();
            // 
            // lblVersion
            // 
            lblVersion.BackColor = Color.Transparent;
            lblVersion.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblVersion.ForeColor = Color.White;
            lblVersion.Location = new Point(203, 31);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(39, 46);
            lblVersion.TabIndex = 0;
            lblVersion.Text = "2.21 beta";
            // 
            // lblGarvevia
            // 
            lblGarvevia.AutoSize = true;
            lblGarvevia.BackColor = Color.Transparent;
            lblGarvevia.Font = new Font("Microsoft Sans Serif", 26.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            lblGarvevia.ForeColor = Color.White;
            lblGarvevia.Location = new Point(24, 22);
            lblGarvevia.Name = "lblGarvevia";
            lblGarvevia.Size = new Size(173, 39);
            lblGarvevia.TabIndex = 2;
            lblGarvevia.Text = "GARVEVIA";            
            // 
            // progressBar1
            // 
            progressBar1.BackColor = Color.Black;
            progressBar1.Dock = DockStyle.Bottom;
            progressBar1.Location = new Point(0, 80);
            progressBar1.MarqueeAnimationSpeed = 30;
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(254, 16);
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.TabIndex = 1;
            // 
            // FrmIntro
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(64, 64, 64);
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(254, 96);
            Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = SystemColors.ControlText;
            FormBorderStyle = FormBorderStyle.None;
            Controls.Add(lblVersion);
            Controls.Add(lblGarvevia);
            Controls.Add(progressBar1);
            Name = "FrmIntro";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmIntro";
            ResumeLayout(false);
            this.DoubleBuffered = true;
            PerformLayout();
        }
    }
}
