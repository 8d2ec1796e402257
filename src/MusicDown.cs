using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace MusicPlay
{
    public partial class MusicDown : Form
    {
        //下载地址
        string downUrl = "";

        #region Form_load
        private void MusicDown_Load(object sender, EventArgs e)
        {
            ListViewItem lvItem = ((Main)this.Owner).lv_MusicDown.SelectedItems[0];
            string songName = lvItem.SubItems[1].Text + " - " + lvItem.SubItems[2].Text;
            downUrl = lvItem.SubItems[3].Text;
            this.lbl_song.Text = songName;
            this.text_path.Text = AppDomain.CurrentDomain.BaseDirectory + songName + Path.GetExtension(new Uri(downUrl).AbsolutePath);
        }
        #endregion

        #region 下载
        private void btn_down_Click(object sender, EventArgs e)
        {
            if (this.text_path.Text.Trim() == "")
            {
                MessageBox.Show("错误,请先输入保存路径!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.btn_down.Enabled = false;
            WebClient client = new WebClient();
            client.DownloadProgressChanged += (s, args) => this.progressBar_down.Value = args.ProgressPercentage;
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
            client.DownloadFileAsync(new Uri(downUrl), this.text_path.Text);
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            this.btn_down.Enabled = true;
            if (e.Error != null)
            {
                MessageBox.Show("下载失败:" + e.Error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.progressBar_down.Value = 100;
            MessageBox.Show("下载完成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }
        #endregion
    }
}
