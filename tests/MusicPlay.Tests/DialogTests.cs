using System.IO;
using System.Net;
using System.Windows.Forms;
using MusicPlay;
using Xunit;

[Collection("ui")]
public class DialogTests
{
    [Fact]
    public void AddSongDialogAddsARowThatPlays()
    {
        using (Main main = Ui.Start("a◆http://x/a.wav"))
        {
            Ui.Answer(dialog =>
            {
                Ui.Find<TextBox>(dialog, "text_name").Text = "新歌";
                Ui.Find<TextBox>(dialog, "text_url").Text = "/music/新歌.wav";
                Ui.Press(dialog, b => b.Text == "确定");
            });
            Ui.Click(main.lv_MusicList, "添加歌曲");
            Assert.Equal(new[] { "2", "新歌", "/music/新歌.wav" }, new[] { main.lv_MusicList.Items[1].Text, Ui.Column(main.lv_MusicList, 1)[1], Ui.Column(main.lv_MusicList, 2)[1] });
            Assert.Equal("播放列表(2)", main.groupBox1.Text);
            Ui.Select(main.lv_MusicList, 1);
            Ui.Click(main.lv_MusicList, "播放歌曲");
            Assert.Equal("/music/新歌.wav", Ui.Player(main).URL);
        }
    }

    [Fact]
    public void AddSongDialogRefusesAnEmptyField()
    {
        using (Main main = Ui.Start("a◆http://x/a.wav"))
        {
            Ui.Answer(dialog =>
            {
                Ui.Find<TextBox>(dialog, "text_name").Text = "新歌";
                Ui.Press(dialog, b => b.Text == "确定");
            }, Ui.Ok, Ui.Cancel);
            Ui.Click(main.lv_MusicList, "添加歌曲");
            Assert.Equal(new[] { "错误,请输入歌名和地址!" }, Ui.Messages);
            Assert.Single(main.lv_MusicList.Items);
        }
    }

    [Fact]
    public void DownloadSavesTheBytesTheServiceServes()
    {
        using (Main main = Ui.Start())
        {
            Ui.Search(main, "月", 4);
            foreach (int row in new[] { 0, 2 })
            {
                ListViewItem song = main.lv_MusicDown.Items[row];
                string file = Ui.Dir + song.SubItems[1].Text + " - " + song.SubItems[2].Text + ".wav";
                File.Delete(file);
                Ui.Select(main.lv_MusicDown, row);
                Ui.Messages.Clear();
                Ui.Answer(dialog => Ui.Press(dialog, b => b.Text == "下载"), Ui.Ok);
                Ui.Click(main.lv_MusicDown, "下载音乐");
                Assert.Equal(new[] { "下载完成" }, Ui.Messages);
                Assert.Equal(new WebClient().DownloadData(song.SubItems[3].Text), File.ReadAllBytes(file));
                File.Delete(file);
            }
        }
    }

    [Fact]
    public void DownloadRefusesAnEmptyPath()
    {
        using (Main main = Ui.Start())
        {
            Ui.Search(main, "一百万个可能", 1);
            Ui.Select(main.lv_MusicDown, 0);
            Ui.Answer(dialog =>
            {
                Ui.Find<TextBox>(dialog, "text_path").Text = "";
                Ui.Press(dialog, b => b.Text == "下载");
            }, Ui.Ok, Ui.Cancel);
            Ui.Click(main.lv_MusicDown, "下载音乐");
            Assert.Equal(new[] { "错误,请先输入保存路径!" }, Ui.Messages);
            Assert.False(File.Exists(Ui.Dir + "一百万个可能 - Christine Welch.wav"));
        }
    }
}
