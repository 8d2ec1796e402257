using System;
using System.Windows.Forms;

namespace MusicPlay
{
    public partial class MusicAdd : Form
    {
        #region 确定：添加到播放列表
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (this.text_name.Text == "" || this.text_url.Text == "")
            {
                MessageBox.Show("错误,请输入歌名和地址!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Main frmMain = (Main)this.Owner;
            int index = (frmMain.lv_MusicList.Items.Count + 1);
            frmMain.lv_MusicList.Items.Add(new ListViewItem(new string[] { index.ToString(), this.text_name.Text, this.text_url.Text }));
            frmMain.groupBox1.Text = "播放列表(" + frmMain.lv_MusicList.Items.Count + ")";
            this.Close();
        }
        #endregion
    }
}
