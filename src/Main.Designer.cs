using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MusicPlay
{
    partial class Main
    {
        public GroupBox groupBox1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        public ListView lv_MusicList;
        private ImageList imageList1;
        private ColumnHeader columnHeader3;
        private ContextMenuStrip Menu_List;
        private ToolStripMenuItem tsm_musicListAdd;
        private ToolStripMenuItem tsm_musicListDel;
        private ToolStripMenuItem tsm_musicListUp;
        private ToolStripMenuItem tsm_musicListDown;
        private ToolStripMenuItem tsm_musicListInput;
        private ToolStripMenuItem tsm_musicListClear;
        private GroupBox groupBox2;
        private LinkLabel link_search;
        private TextBox text_search;
        private Label label1;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        public ListView lv_MusicDown;
        private ContextMenuStrip Menu_DownList;
        private ToolStripMenuItem tsl_downLoad;
        private ToolStripMenuItem tsl_addmusic;
        private ToolStripMenuItem tsl_clearDownList;
        private ToolStripMenuItem tsl_testMusic;
        private ToolStripMenuItem tsl_copyMusicUrl;
        private NotifyIcon notifyIcon_msg;
        private ToolStripMenuItem tsm_musicListExport;
        private AxWMPLib.AxWindowsMediaPlayer axPlayMp3;
        private ToolStripMenuItem tsm_musicListPlay;
        private Timer timer_scroll;

        private IContainer components = null;

        public Main()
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lv_MusicList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Menu_List = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_musicListAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_musicListDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_musicListUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_musicListDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_musicListInput = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_musicListClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_musicListExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_musicListPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lv_MusicDown = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.Menu_DownList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsl_downLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tsl_addmusic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsl_clearDownList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsl_testMusic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsl_copyMusicUrl = new System.Windows.Forms.ToolStripMenuItem();
            this.link_search = new System.Windows.Forms.LinkLabel();
            this.text_search = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.notifyIcon_msg = new System.Windows.Forms.NotifyIcon(this.components);
            this.axPlayMp3 = new AxWMPLib.AxWindowsMediaPlayer();
            this.timer_scroll = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.Menu_List.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.Menu_DownList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axPlayMp3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.lv_MusicList);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(312, 506);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "播放列表";
            // 
            // lv_MusicList
            // 
            this.lv_MusicList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lv_MusicList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_MusicList.ContextMenuStrip = this.Menu_List;
            this.lv_MusicList.FullRowSelect = true;
            this.lv_MusicList.GridLines = true;
            this.lv_MusicList.Location = new System.Drawing.Point(6, 16);
            this.lv_MusicList.Name = "lv_MusicList";
            this.lv_MusicList.Size = new System.Drawing.Size(300, 487);
            this.lv_MusicList.TabIndex = 0;
            this.lv_MusicList.UseCompatibleStateImageBehavior = false;
            this.lv_MusicList.View = System.Windows.Forms.View.Details;
            this.lv_MusicList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_MusicList_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "歌名";
            this.columnHeader2.Width = 107;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "播放地址";
            this.columnHeader3.Width = 145;
            // 
            // Menu_List
            // 
            this.Menu_List.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_musicListAdd,
            this.tsm_musicListDel,
            this.tsm_musicListUp,
            this.tsm_musicListDown,
            this.tsm_musicListInput,
            this.tsm_musicListClear,
            this.tsm_musicListExport,
            this.tsm_musicListPlay});
            this.Menu_List.Name = "Menu_List";
            this.Menu_List.Size = new System.Drawing.Size(149, 180);
            // 
            // tsm_musicListAdd
            // 
            this.tsm_musicListAdd.Name = "tsm_musicListAdd";
            this.tsm_musicListAdd.Size = new System.Drawing.Size(148, 22);
            this.tsm_musicListAdd.Text = "添加歌曲";
            this.tsm_musicListAdd.Click += new System.EventHandler(this.tsm_musicListAdd_Click);
            // 
            // tsm_musicListDel
            // 
            this.tsm_musicListDel.Name = "tsm_musicListDel";
            this.tsm_musicListDel.Size = new System.Drawing.Size(148, 22);
            this.tsm_musicListDel.Text = "删除歌曲";
            this.tsm_musicListDel.Click += new System.EventHandler(this.tsm_musicListDel_Click);
            // 
            // tsm_musicListUp
            // 
            this.tsm_musicListUp.Name = "tsm_musicListUp";
            this.tsm_musicListUp.Size = new System.Drawing.Size(148, 22);
            this.tsm_musicListUp.Text = "上移歌曲";
            this.tsm_musicListUp.Click += new System.EventHandler(this.tsm_musicListUp_Click);
            // 
            // tsm_musicListDown
            // 
            this.tsm_musicListDown.Name = "tsm_musicListDown";
            this.tsm_musicListDown.Size = new System.Drawing.Size(148, 22);
            this.tsm_musicListDown.Text = "下移歌曲";
            this.tsm_musicListDown.Click += new System.EventHandler(this.tsm_musicListDown_Click);
            // 
            // tsm_musicListInput
            // 
            this.tsm_musicListInput.Name = "tsm_musicListInput";
            this.tsm_musicListInput.Size = new System.Drawing.Size(148, 22);
            this.tsm_musicListInput.Text = "导入歌曲列表";
            this.tsm_musicListInput.Click += new System.EventHandler(this.tsm_musicListInput_Click);
            // 
            // tsm_musicListClear
            // 
            this.tsm_musicListClear.Name = "tsm_musicListClear";
            this.tsm_musicListClear.Size = new System.Drawing.Size(148, 22);
            this.tsm_musicListClear.Text = "清空歌曲";
            this.tsm_musicListClear.Click += new System.EventHandler(this.tsm_musicListClear_Click);
            // 
            // tsm_musicListExport
            // 
            this.tsm_musicListExport.Name = "tsm_musicListExport";
            this.tsm_musicListExport.Size = new System.Drawing.Size(148, 22);
            this.tsm_musicListExport.Text = "导出音乐列表";
            this.tsm_musicListExport.Click += new System.EventHandler(this.tsm_musicListExport_Click);
            // 
            // tsm_musicListPlay
            // 
            this.tsm_musicListPlay.Name = "tsm_musicListPlay";
            this.tsm_musicListPlay.Size = new System.Drawing.Size(148, 22);
            this.tsm_musicListPlay.Text = "播放歌曲";
            this.tsm_musicListPlay.Click += new System.EventHandler(this.tsm_musicListPlay_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lv_MusicDown);
            this.groupBox2.Controls.Add(this.link_search);
            this.groupBox2.Controls.Add(this.text_search);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(330, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(602, 506);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "搜索歌曲";
            // 
            // lv_MusicDown
            // 
            this.lv_MusicDown.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_MusicDown.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lv_MusicDown.ContextMenuStrip = this.Menu_DownList;
            this.lv_MusicDown.FullRowSelect = true;
            this.lv_MusicDown.GridLines = true;
            this.lv_MusicDown.Location = new System.Drawing.Point(6, 48);
            this.lv_MusicDown.Name = "lv_MusicDown";
            this.lv_MusicDown.Size = new System.Drawing.Size(590, 455);
            this.lv_MusicDown.TabIndex = 3;
            this.lv_MusicDown.UseCompatibleStateImageBehavior = false;
            this.lv_MusicDown.View = System.Windows.Forms.View.Details;
            this.lv_MusicDown.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_MusicDown_MouseDoubleClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "序";
            this.columnHeader4.Width = 47;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "曲名";
            this.columnHeader5.Width = 194;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "歌手";
            this.columnHeader6.Width = 96;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "下载地址";
            this.columnHeader7.Width = 240;
            // 
            // Menu_DownList
            // 
            this.Menu_DownList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl_downLoad,
            this.tsl_addmusic,
            this.tsl_clearDownList,
            this.tsl_testMusic,
            this.tsl_copyMusicUrl});
            this.Menu_DownList.Name = "Menu_DownList";
            this.Menu_DownList.Size = new System.Drawing.Size(125, 114);
            // 
            // tsl_downLoad
            // 
            this.tsl_downLoad.Name = "tsl_downLoad";
            this.tsl_downLoad.Size = new System.Drawing.Size(124, 22);
            this.tsl_downLoad.Text = "下载音乐";
            this.tsl_downLoad.Click += new System.EventHandler(this.tsl_downLoad_Click);
            // 
            // tsl_addmusic
            // 
            this.tsl_addmusic.Name = "tsl_addmusic";
            this.tsl_addmusic.Size = new System.Drawing.Size(124, 22);
            this.tsl_addmusic.Text = "添加音乐";
            this.tsl_addmusic.Click += new System.EventHandler(this.tsl_addmusic_Click);
            // 
            // tsl_clearDownList
            // 
            this.tsl_clearDownList.Name = "tsl_clearDownList";
            this.tsl_clearDownList.Size = new System.Drawing.Size(124, 22);
            this.tsl_clearDownList.Text = "清空列表";
            this.tsl_clearDownList.Click += new System.EventHandler(this.tsl_clearDownList_Click);
            // 
            // tsl_testMusic
            // 
            this.tsl_testMusic.Name = "tsl_testMusic";
            this.tsl_testMusic.Size = new System.Drawing.Size(124, 22);
            this.tsl_testMusic.Text = "试听音乐";
            this.tsl_testMusic.Click += new System.EventHandler(this.tsl_testMusic_Click);
            // 
            // tsl_copyMusicUrl
            // 
            this.tsl_copyMusicUrl.Name = "tsl_copyMusicUrl";
            this.tsl_copyMusicUrl.Size = new System.Drawing.Size(124, 22);
            this.tsl_copyMusicUrl.Text = "复制地址";
            this.tsl_copyMusicUrl.Click += new System.EventHandler(this.tsl_copyMusicUrl_Click);
            // 
            // link_search
            // 
            this.link_search.AutoSize = true;
            this.link_search.Location = new System.Drawing.Point(346, 24);
            this.link_search.Name = "link_search";
            this.link_search.Size = new System.Drawing.Size(161, 12);
            this.link_search.TabIndex = 2;
            this.link_search.TabStop = true;
            this.link_search.Text = "搜索(默认搜索酷狗无损音质)";
            this.link_search.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_search_LinkClicked);
            // 
            // text_search
            // 
            this.text_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_search.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_search.ForeColor = System.Drawing.Color.ForestGreen;
            this.text_search.Location = new System.Drawing.Point(63, 21);
            this.text_search.Name = "text_search";
            this.text_search.Size = new System.Drawing.Size(273, 21);
            this.text_search.TabIndex = 1;
            this.text_search.Text = "一百万个可能";
            this.text_search.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "曲名:";
            // 
            // notifyIcon_msg
            // 
            this.notifyIcon_msg.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon_msg.Icon")));
            this.notifyIcon_msg.Text = "消息提示";
            this.notifyIcon_msg.BalloonTipShown += new System.EventHandler(this.notifyIcon_msg_BalloonTipShown);
            // 
            // axPlayMp3
            // 
            this.axPlayMp3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.axPlayMp3.Enabled = true;
            this.axPlayMp3.Location = new System.Drawing.Point(18, 522);
            this.axPlayMp3.Name = "axPlayMp3";
            this.axPlayMp3.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPlayMp3.OcxState")));
            this.axPlayMp3.Size = new System.Drawing.Size(908, 82);
            this.axPlayMp3.TabIndex = 3;
            this.axPlayMp3.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axPlayMp3_PlayStateChange);
            this.axPlayMp3.MouseDownEvent += new AxWMPLib._WMPOCXEvents_MouseDownEventHandler(this.axPlayMp3_MouseDownEvent);
            // 
            // timer_scroll
            // 
            this.timer_scroll.Interval = 1500;
            this.timer_scroll.Tick += new System.EventHandler(this.timer_scroll_Tick);
            // 
            // Main
            // 
            this.AcceptButton = this.link_search;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 616);
            this.Controls.Add(this.axPlayMp3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "音乐播放器 V01";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.groupBox1.ResumeLayout(false);
            this.Menu_List.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.Menu_DownList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axPlayMp3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
