/*
 * Drives the player window: a playlist view backed by the musicList URL set, a search-results view
 * filled from a background thread, and the embedded media player. Main_Load seeds the playlist
 * from List.music beside the program. link_search_LinkClicked points TaskDown.update at UpdateDown
 * and starts the search thread, and its rows reach lv_MusicDown through Invoke. Result rows can be
 * previewed, copied or added to the playlist. Playlist rows start playback by setting playIndex,
 * playName and the player URL. axPlayMp3_PlayStateChange then uses playIndex to move on when a
 * track ends, and closing the form offers to rewrite List.music.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MusicPlay
{
    public partial class Main : Form
    {
        /// <summary>
        /// 更新下载列表UI线程需要调用的方法
        /// </summary>
        /// <param name="item"></param>
        public void UpdateDown(ListViewItem item)
        {
            // Invoke runs the add on the UI thread and blocks the caller until it finishes, so
            // rows appear in call order; Windows Forms does not allow a ListView to be changed
            // directly from another thread.
            this.Invoke(new ThreadStart(delegate 
            {
                this.lv_MusicDown.Items.Add(item);
            } ));
        }

        /// <summary>
        /// Holds the latest search thread; each new search overwrites the reference.
        /// </summary>
        private Thread thread = null;

        private Thread threadPlay = null;

        //音乐列表
        List<string> musicList = new List<string>();

        //正在播放的音乐下标
        int playIndex = 0;

        //正在播放音乐名
        string playName = "";

        #region Form_load
        private void Main_Load(object sender, EventArgs e)
        {
            string filePath = "";
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "List.music"))
            {
                filePath = AppDomain.CurrentDomain.BaseDirectory + "List.music";
            }

            // filePath stays empty when no List.music exists, and the playlist then starts empty.
            if (filePath != null && filePath != "")
            {
                string[] lines = File.ReadAllLines(filePath, Encoding.Default);
                if (lines.Length > 0)
                {
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string[] strs = lines[i].Split('◆');
                        // A blank line or a line without '◆' holds no song and is skipped.
                        if (strs.Length < 2)
                        {
                            continue;
                        }
                        ListViewItem lvItem = new ListViewItem((i + 1).ToString());
                        lvItem.SubItems.Add(strs[0]);
                        lvItem.SubItems.Add(strs[1]);
                        if (!musicList.Contains(strs[1]))
                        {
                            musicList.Add(strs[1]);
                            axPlayMp3.currentPlaylist = axPlayMp3.newPlaylist("酷狗列表", "");
                            axPlayMp3.currentPlaylist.appendItem(axPlayMp3.newMedia(strs[1]));
                            playName = strs[0];
                            this.lv_MusicList.Items.Add(lvItem);
                        }
                    }
                    // The group title shows the row count, e.g. "播放列表(12)"; the handlers that
                    // change the list refresh it the same way.
                    this.groupBox1.Text = "播放列表(" + this.lv_MusicList.Items.Count + ")";
                }
            }

            this.text_search.Focus();
        }
        #endregion

        #region 按钮、菜单事件操作
        

        #region 在线搜索
        private void link_search_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Old results are cleared even when the search box is empty and the search is refused.
            this.lv_MusicDown.Items.Clear();
            if (this.text_search.Text != "" && this.text_search.Text != null)
            {
                // Assigned before the thread starts, so TaskDown.update is already set when
                // TaskDown is constructed.
                TaskDown.update = new UpdateListDown(UpdateDown);
                // The text is read here on the UI thread because the background thread must not
                // touch controls.
                string keyword = this.text_search.Text;
                thread = new Thread(new ThreadStart(() =>
                {
                    // The constructor runs the search on this background thread with the name
                    // read above on the UI thread.
                    TaskDown task = new TaskDown(keyword, 1);
                }));
                // A background thread does not keep the process alive after the form closes.
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                MessageBox.Show("错误,请先输入曲名!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 清空下载列表
        private void tsl_clearDownList_Click(object sender, EventArgs e)
        {
            this.lv_MusicDown.Items.Clear();
        }
        #endregion

        #region 拷贝地址

        private void tsl_copyMusicUrl_Click(object sender, EventArgs e)
        {
            if (this.lv_MusicDown.Items.Count > 0)
            {
                if (this.lv_MusicDown.SelectedIndices != null && this.lv_MusicDown.SelectedIndices.Count > 0)
                {
                    // lv_MusicDown columns are number, title, singer, address, so SubItems[3] is
                    // the address; only the first selected row is used.
                    string downUrl = this.lv_MusicDown.Items[this.lv_MusicDown.SelectedIndices[0]].SubItems[3].Text;
                    //设置剪切板
                    Clipboard.SetDataObject(downUrl);
                    // The tray icon must be visible for the balloon to appear; 1500 is the timeout
                    // in milliseconds.
                    notifyIcon_msg.Visible = true;
                    string tipMsg = string.Format("地址已复制【{0}】", downUrl);
                    notifyIcon_msg.ShowBalloonTip(1500, "提示", tipMsg, ToolTipIcon.Info);
                }
            }
        }
        #endregion

        private void notifyIcon_msg_BalloonTipShown(object sender, EventArgs e)
        {
            // Plays an optional sound each time a balloon is shown; if the file is absent nothing
            // happens. SoundPlayer.Play plays asynchronously, so the UI is not held.
            string path = AppDomain.CurrentDomain.BaseDirectory + "\\TipShownMsg.wav";
            if (File.Exists(path))
            {
                System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer(path);
                soundPlayer.Play();
            }
        }


        #region 下载音乐
        private void tsl_downLoad_Click(object sender, EventArgs e)
        {
            // The download dialog opens only when a result row is selected, modally and with this
            // form as Owner.
            if (this.lv_MusicDown.SelectedItems.Count > 0)
            {
                MusicDown frmDown = new MusicDown();
                frmDown.Owner = this;
                frmDown.ShowDialog();
            } 
            else
            {
                MessageBox.Show("请先选中一行歌曲!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 添加试听歌曲
        private void tsl_addmusic_Click(object sender, EventArgs e)
        {
            if (this.lv_MusicDown.Items.Count > 0)
            {
                if (this.lv_MusicDown.SelectedIndices != null && this.lv_MusicDown.SelectedIndices.Count > 0)
                {
                    // The display number continues from the current playlist size: with 4 rows the
                    // new one is numbered 5.
                    int index = (this.lv_MusicList.Items.Count + 1);
                    string name = this.lv_MusicDown.Items[this.lv_MusicDown.SelectedIndices[0]].SubItems[1].Text;
                    string downUrl = this.lv_MusicDown.Items[this.lv_MusicDown.SelectedIndices[0]].SubItems[3].Text;
                    // Duplicates are judged by URL alone, so the same address under a different
                    // name is still refused.
                    if (!musicList.Contains(downUrl))
                    {
                        musicList.Add(downUrl);
                        this.lv_MusicList.Items.Add(new ListViewItem(new string[] { index.ToString(), name, downUrl }));
                    }
                    else
                    {
                        MessageBox.Show("添加的歌曲已经存在，无需重复添加！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }

                // The title is refreshed whenever results exist, even if nothing was selected or
                // added.
                this.groupBox1.Text = "播放列表(" + this.lv_MusicList.Items.Count + ")";
            }
        }
        #endregion
        #endregion

        #region 删除选中的歌曲
        private void tsm_musicListDel_Click(object sender, EventArgs e)
        {
            // Iterates a snapshot because RemoveAt changes Items during the loop. Each removed
            // row's URL leaves musicList as well, so that song can be added again; the remaining
            // rows keep their old numbers.
            foreach (ListViewItem lvItem in this.lv_MusicList.Items.Cast<ListViewItem>().ToList())
            {
                if (this.lv_MusicList.SelectedItems.Contains(lvItem))
                {
                    if (this.lv_MusicList.SelectedItems.Count != 0)
                    {
                        this.lv_MusicList.Items.RemoveAt(lvItem.Index);
                        musicList.Remove(lvItem.SubItems[2].Text);
                        this.groupBox1.Text = "播放列表(" + this.lv_MusicList.Items.Count + ")";
                    }
                }
            }
        }
        #endregion

        #region 上移音乐
        private void tsm_musicListUp_Click(object sender, EventArgs e)
        {
            // 判断是否选择了行,并且选择的不是第一个
            if (this.lv_MusicList.SelectedItems.Count > 0 && this.lv_MusicList.SelectedItems[0].Index != 0)
            {
                this.lv_MusicList.BeginUpdate();    // 阻止ListView更新

                // 循环执行删除再插入操作
                foreach (ListViewItem lvItem in this.lv_MusicList.SelectedItems)
                {
                    // The guard keeps the first selected row off index 0, so indexTemp - 1 is not
                    // negative for it. With A B C D E and C, D selected, C goes to index 1, then D
                    // to 2, giving A C D B E.
                    int indexTemp = lvItem.Index;       // 选择行的索引
                    this.lv_MusicList.Items.RemoveAt(indexTemp);  // 删除要上移的那一行
                    this.lv_MusicList.Items.Insert(indexTemp - 1, lvItem); // 在上一行插入要上移的行
                }

                this.lv_MusicList.EndUpdate();     // 开始正常更新
            }
            this.lv_MusicList.Focus();      // 让ListView获得焦点
        }
        #endregion

        #region 下移音乐
        private void tsm_musicListDown_Click(object sender, EventArgs e)
        {
            // 判断是否选择了行，并且选择的行数不是表格的末尾
            if (this.lv_MusicList.SelectedItems.Count > 0 &&
              this.lv_MusicList.SelectedItems[this.lv_MusicList.SelectedItems.Count - 1].Index < this.lv_MusicList.Items.Count - 1)
            {
                this.lv_MusicList.BeginUpdate();    // 阻止ListView更新

                // 记录被选择的行数
                int selectCount = this.lv_MusicList.SelectedItems.Count;

                // 循环执行删除再插入操作
                foreach (ListViewItem lvItem in this.lv_MusicList.SelectedItems.Cast<ListViewItem>().ToList())
                {
                    // Each row is reinserted selectCount places below where it was removed. For a
                    // contiguous block this moves the block down one, past the row that follows
                    // it: A B C D E with C, D selected gives A B D E C, then A B E C D. The guard
                    // keeps the block off the last row, so the insert index never exceeds
                    // Items.Count.
                    int indexTemp = this.lv_MusicList.Items.IndexOf(lvItem);       // 选择行的索引
                    this.lv_MusicList.Items.RemoveAt(indexTemp);  // 删除要移动的那一行
                    this.lv_MusicList.Items.Insert(indexTemp + selectCount, lvItem);// 在下一行插入要移动的行
                }

                this.lv_MusicList.EndUpdate();     // 开始正常更新
            }
            this.lv_MusicList.Focus();      // 让ListView获得焦点
        }
        #endregion

        #region 清空所有歌曲
        private void tsm_musicListClear_Click(object sender, EventArgs e)
        {
            this.lv_MusicList.Items.Clear();
            // musicList is emptied too, so any cleared song can be added again.
            musicList.Clear();
            this.groupBox1.Text = "播放列表(0)";
        }
        #endregion

        #region 导出列表

        /// <summary>
        /// Exports the playlist to List.music beside the program,
        /// replacing the file, in the format Main_Load reads.
        /// </summary>
        private void tsm_musicListExport_Click(object sender, EventArgs e)
        {
            // With an empty playlist nothing is written and any existing file is left as it is.
            if (this.lv_MusicList.Items.Count > 0)
            {
                // The old file is deleted first because each row is appended; without this the
                // rows would follow the previous contents.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\List.music"))
                {
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\List.music");
                }
                for (int i = 0; i < this.lv_MusicList.Items.Count; i++)
                {
                    string name = this.lv_MusicList.Items[i].SubItems[1].Text;
                    string playUrl = this.lv_MusicList.Items[i].SubItems[2].Text;

                    // One name◆url line per row in playlist order, CRLF-terminated, in the system
                    // default encoding that Main_Load and the importer also read with.
                    File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\List.music", name + "◆" + playUrl + "\r\n", Encoding.Default);
                }
                MessageBox.Show("导出歌曲列表完毕!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region 导入列表

        /// <summary>
        /// If the dialog is cancelled, FileName is empty and nothing is read. Imported rows are
        /// appended after the current playlist, numbered from its size, and URLs already present
        /// are skipped.
        /// </summary>
        private void tsm_musicListInput_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "文本文档|*.music";
            openDialog.ShowDialog();
            string filePath = openDialog.FileName;

            if (filePath != null && filePath != "")
            {
                string[] lines = File.ReadAllLines(filePath, Encoding.Default);
                if (lines.Length > 0)
                {
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string[] strs = lines[i].Split('◆');
                        if (strs.Length < 2)
                        {
                            continue;
                        }
                        ListViewItem lvItem = new ListViewItem((this.lv_MusicList.Items.Count + 1).ToString());
                        lvItem.SubItems.Add(strs[0]);
                        lvItem.SubItems.Add(strs[1]);
                        if (!musicList.Contains(strs[1]))
                        {
                            musicList.Add(strs[1]);
                            axPlayMp3.currentPlaylist = axPlayMp3.newPlaylist("酷狗列表", "");
                            axPlayMp3.currentPlaylist.appendItem(axPlayMp3.newMedia(strs[1]));
                            this.lv_MusicList.Items.Add(lvItem);
                        }
                    }
                    this.groupBox1.Text = "播放列表(" + this.lv_MusicList.Items.Count+")";
                }
            }
        }
        #endregion

        #region 添加歌曲到列表

        private void tsm_musicListAdd_Click(object sender, EventArgs e)
        {
            // The add dialog runs modally with this form as Owner, so the playlist stays blocked
            // until it closes.
            MusicAdd frmMusicAdd = new MusicAdd();
            frmMusicAdd.Owner = this;
            frmMusicAdd.ShowDialog();
        }
        #endregion

        /// <summary>
        /// playName is set before the URL so the title update in axPlayMp3_PlayStateChange shows
        /// this song.
        /// </summary>
        private void tsl_testMusic_Click(object sender, EventArgs e)
        {
            if (this.lv_MusicDown.SelectedIndices != null && this.lv_MusicDown.SelectedIndices.Count > 0)
            {
                // Preview plays the URL directly without adding it to the playlist.
                playName = this.lv_MusicDown.Items[this.lv_MusicDown.SelectedIndices[0]].SubItems[1].Text;
                string openPath = this.lv_MusicDown.Items[this.lv_MusicDown.SelectedIndices[0]].SubItems[3].Text;
                this.axPlayMp3.URL = openPath;
            }
        }

        /// <summary>
        /// Clicking the player while it is full screen returns it to the window.
        /// </summary>
        private void axPlayMp3_MouseDownEvent(object sender, AxWMPLib._WMPOCXEvents_MouseDownEvent e)
        {
            if (this.axPlayMp3.fullScreen == true)
            {
                this.axPlayMp3.fullScreen = false;
            }
        }

        private void lv_MusicDown_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lv_MusicDown.SelectedIndices != null && this.lv_MusicDown.SelectedIndices.Count > 0)
            {
                // Works like the preview menu item. playIndex is left unchanged, so when this
                // track ends playback moves to the playlist row after the last one played from the
                // list.
                playName = this.lv_MusicDown.Items[this.lv_MusicDown.SelectedIndices[0]].SubItems[1].Text;
                string openPath = this.lv_MusicDown.Items[this.lv_MusicDown.SelectedIndices[0]].SubItems[3].Text;
                this.axPlayMp3.URL = openPath;
            }
        }

        private void tsm_musicListPlay_Click(object sender, EventArgs e)
        {
            if (this.lv_MusicList.SelectedIndices != null && this.lv_MusicList.SelectedIndices.Count > 0)
            {
                // playIndex records the chosen row so the end-of-track logic continues from it.
                playIndex = this.lv_MusicList.SelectedItems[0].Index;
                playName = this.lv_MusicList.Items[this.lv_MusicList.SelectedIndices[0]].SubItems[1].Text;
                string openPath = this.lv_MusicList.Items[this.lv_MusicList.SelectedIndices[0]].SubItems[2].Text;
                this.axPlayMp3.URL = openPath;
            }
        }

        private void axPlayMp3_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Every state change refreshes the window title with the current playName.
            this.Invoke(new ThreadStart(() =>
            {
                this.Text = "音乐播放器 V01 【 " + playName + " 】";
            }));

            // At the end of a track the next row plays, wrapping around: with 3 rows and playIndex
            // 2 it becomes 3, then 0. The count check prevents indexing an empty playlist.
            if (axPlayMp3.playState == WMPLib.WMPPlayState.wmppsMediaEnded)
            {
                playIndex = playIndex + 1;
                if (playIndex >= this.lv_MusicList.Items.Count)
                {
                    playIndex = 0;
                }
                if (this.lv_MusicList.Items.Count > 0)
                {
                    axPlayMp3.URL = this.lv_MusicList.Items[playIndex].SubItems[2].Text;
                    playName = this.lv_MusicList.Items[playIndex].SubItems[1].Text;
                }
            }
            //断线后重新播放
            else if (axPlayMp3.playState == WMPLib.WMPPlayState.wmppsReady)
            {
                // Ready is answered with play(); exceptions from the control are swallowed so the
                // handler itself never throws.
                try
                {
                    axPlayMp3.Ctlcontrols.play();
                }
                catch (Exception)
                {
                }
            }
        }

        private void lv_MusicList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lv_MusicList.SelectedIndices != null && this.lv_MusicList.SelectedIndices.Count > 0)
            {
                // Same steps as the play menu item: the row index, name and URL are taken from the
                // first selected row.
                playIndex = this.lv_MusicList.SelectedItems[0].Index;
                playName = this.lv_MusicList.Items[this.lv_MusicList.SelectedIndices[0]].SubItems[1].Text;
                string openPath = this.lv_MusicList.Items[this.lv_MusicList.SelectedIndices[0]].SubItems[2].Text;
                this.axPlayMp3.URL = openPath;
            }

        }

        private void timer_scroll_Tick(object sender, EventArgs e)
        {
        }

        #region Form关闭事件

        /// <summary>
        /// FormClosed cannot cancel the close, so the form closes after either choice. OK deletes
        /// and rewrites List.music in the export format, and leaves no file when the playlist is
        /// empty. Cancel calls Application.Exit.
        /// </summary>
        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            DialogResult result = MessageBox.Show("窗口关闭后，播放列表将会消失！是否现在保存", "退出提醒", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                // An empty playlist leaves no List.music, so the next start begins empty.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\List.music"))
                {
                    File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\List.music");
                }
                if (this.lv_MusicList.Items.Count > 0)
                {
                    for (int i = 0; i < this.lv_MusicList.Items.Count; i++)
                    {
                        string name = this.lv_MusicList.Items[i].SubItems[1].Text;
                        string playUrl = this.lv_MusicList.Items[i].SubItems[2].Text;

                        File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\List.music", name + "◆" + playUrl + "\r\n", Encoding.Default);
                    }
                    MessageBox.Show("歌曲列表保存完毕!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                System.Windows.Forms.Application.Exit();
            }
        }
        #endregion

    }
}
