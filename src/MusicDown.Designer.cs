using System.ComponentModel;
using System.Windows.Forms;

namespace MusicPlay
{
    partial class MusicDown
    {
        private Label label1;
        private Label lbl_song;
        private Label label2;
        private TextBox text_path;
        private ProgressBar progressBar_down;
        private Button btn_down;

        private IContainer components = null;

        public MusicDown()
        {
            this.InitializeComponent();
        }

        #region Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_song = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.text_path = new System.Windows.Forms.TextBox();
            this.progressBar_down = new System.Windows.Forms.ProgressBar();
            this.btn_down = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "歌曲:";
            // 
            // lbl_song
            // 
            this.lbl_song.AutoSize = true;
            this.lbl_song.Location = new System.Drawing.Point(72, 18);
            this.lbl_song.Name = "lbl_song";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Text = "保存路径:";
            // 
            // text_path
            // 
            this.text_path.Location = new System.Drawing.Point(72, 45);
            this.text_path.Name = "text_path";
            this.text_path.Size = new System.Drawing.Size(360, 21);
            this.text_path.TabIndex = 0;
            // 
            // progressBar_down
            // 
            this.progressBar_down.Location = new System.Drawing.Point(14, 80);
            this.progressBar_down.Name = "progressBar_down";
            this.progressBar_down.Size = new System.Drawing.Size(337, 23);
            // 
            // btn_down
            // 
            this.btn_down.Location = new System.Drawing.Point(357, 80);
            this.btn_down.Name = "btn_down";
            this.btn_down.Size = new System.Drawing.Size(75, 23);
            this.btn_down.TabIndex = 1;
            this.btn_down.Text = "下载";
            this.btn_down.Click += new System.EventHandler(this.btn_down_Click);
            // 
            // MusicDown
            // 
            this.AcceptButton = this.btn_down;
            this.ClientSize = new System.Drawing.Size(446, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_song);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.text_path);
            this.Controls.Add(this.progressBar_down);
            this.Controls.Add(this.btn_down);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MusicDown";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下载音乐";
            this.Load += new System.EventHandler(this.MusicDown_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
