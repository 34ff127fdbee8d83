/*
 * Windows Forms dialog with a picture, an information label and a close button, all built and
 * wired in InitializeComponent; clicking the button closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZebraPrinting
{
    public class About : Form
    {
        private IContainer components = null;
        private PictureBox pictureBox1;
        private Label lblInfo;
        private Button cmdClose;

        public About()
        {
            InitializeComponent();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspending layout and wrapping the picture box in BeginInit/EndInit holds off layout
        /// until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.lblInfo = new Label();
            this.cmdClose = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pictureBox1);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
