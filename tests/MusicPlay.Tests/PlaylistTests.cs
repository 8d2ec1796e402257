using System.IO;
using System.Linq;
using System.Windows.Forms;
using MusicPlay;
using Xunit;

[Collection("ui")]
public class PlaylistTests
{
    static readonly string[] Rows = { "a◆http://x/a.wav", "b◆http://x/b.wav", "c◆http://x/c.wav", "d◆http://x/d.wav", "e◆http://x/e.wav" };

    [Fact]
    public void StartLoadsListMusicSkippingARepeatedAddress()
    {
        using (Main main = Ui.Start("a◆http://x/a.wav", "b◆http://x/b.wav", "a2◆http://x/a.wav", "c◆http://x/c.wav"))
        {
            Assert.Equal(new[] { "a", "b", "c" }, Ui.Column(main.lv_MusicList, 1));
            Assert.Equal("播放列表(3)", main.groupBox1.Text);
        }
    }

    [Fact]
    public void PlayMenuAndDoubleClickGiveTheRowsAddressToThePlayer()
    {
        using (Main main = Ui.Start(Rows))
        {
            Ui.Select(main.lv_MusicList, 1);
            Ui.Click(main.lv_MusicList, "播放歌曲");
            Assert.Equal("http://x/b.wav", Ui.Player(main).URL);
            Ui.Select(main.lv_MusicList, 3);
            Ui.Raise(main.lv_MusicList, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Equal("http://x/d.wav", Ui.Player(main).URL);
        }
    }

    [Fact]
    public void WhenASongEndsTheNextRowPlaysAndAfterTheLastTheFirst()
    {
        using (Main main = Ui.Start("a◆http://x/a.wav", "b◆http://x/b.wav", "c◆http://x/c.wav"))
        {
            Ui.Select(main.lv_MusicList, 1);
            Ui.Click(main.lv_MusicList, "播放歌曲");
            Assert.Equal("http://x/c.wav", Ui.NextSong(main));
            Assert.Equal("http://x/a.wav", Ui.NextSong(main));
        }
    }

    [Fact]
    public void TheTitleShowsThePlayingSong()
    {
        using (Main main = Ui.Start(Rows))
        {
            Ui.Select(main.lv_MusicList, 2);
            Ui.Click(main.lv_MusicList, "播放歌曲");
            Ui.Until(() => main.Text == "音乐播放器 V01 【 c 】");
        }
    }

    [Fact]
    public void DeleteAndMoveWorkOnSeveralSelectedRows()
    {
        using (Main main = Ui.Start(Rows))
        {
            Ui.Select(main.lv_MusicList, 1, 2);
            Ui.Click(main.lv_MusicList, "删除歌曲");
            Assert.Equal(new[] { "a", "d", "e" }, Ui.Column(main.lv_MusicList, 1));
            Assert.Equal("播放列表(3)", main.groupBox1.Text);
        }
        using (Main main = Ui.Start(Rows))
        {
            Ui.Select(main.lv_MusicList, 1, 2);
            Ui.Click(main.lv_MusicList, "下移歌曲");
            Assert.Equal(new[] { "a", "d", "b", "c", "e" }, Ui.Column(main.lv_MusicList, 1));
            Ui.Select(main.lv_MusicList, 0, 2);
            Ui.Click(main.lv_MusicList, "下移歌曲");
            Assert.Equal(new[] { "d", "a", "c", "b", "e" }, Ui.Column(main.lv_MusicList, 1));
            Ui.Select(main.lv_MusicList, 2, 4);
            Ui.Click(main.lv_MusicList, "上移歌曲");
            Assert.Equal(new[] { "d", "c", "a", "e", "b" }, Ui.Column(main.lv_MusicList, 1));
        }
    }

    [Fact]
    public void ClearAndDeleteForgetTheAddressesSoASearchRowCanBeAddedAgain()
    {
        using (Main main = Ui.Start(Rows))
        {
            main.lv_MusicDown.Items.Add(new ListViewItem(new[] { "1", "b", "歌手", "http://x/b.wav" }));
            Ui.Select(main.lv_MusicDown, 0);
            Ui.Select(main.lv_MusicList, 1);
            Ui.Click(main.lv_MusicList, "删除歌曲");
            Ui.Click(main.lv_MusicDown, "添加音乐");
            Assert.Equal(new[] { "a", "c", "d", "e", "b" }, Ui.Column(main.lv_MusicList, 1));
            Ui.Click(main.lv_MusicList, "清空歌曲");
            Assert.Empty(main.lv_MusicList.Items);
            Assert.Equal("播放列表(0)", main.groupBox1.Text);
            Ui.Click(main.lv_MusicDown, "添加音乐");
            Assert.Equal(new[] { "b" }, Ui.Column(main.lv_MusicList, 1));
            Assert.Empty(Ui.Messages);
        }
    }

    [Fact]
    public void ImportAddsThePickedFilesNewRowsAndExportWritesListMusic()
    {
        string picked = Path.GetTempFileName() + ".music";
        File.WriteAllLines(picked, new[] { "b2◆http://x/b.wav", "f◆http://x/f.wav" });
        using (Main main = Ui.Start("a◆http://x/a.wav", "b◆http://x/b.wav"))
        {
            Ui.Answer(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = picked;
                Ui.Press(dialog, b => b.Text == "Open");
            });
            Ui.Click(main.lv_MusicList, "导入歌曲列表");
            Assert.Equal(new[] { "a", "b", "f" }, Ui.Column(main.lv_MusicList, 1));
            Assert.Equal("播放列表(3)", main.groupBox1.Text);

            Ui.Answer(Ui.Ok);
            Ui.Click(main.lv_MusicList, "导出音乐列表");
            Assert.Equal(new[] { "导出歌曲列表完毕!" }, Ui.Messages);
            Assert.Equal(new[] { "a◆http://x/a.wav", "b◆http://x/b.wav", "f◆http://x/f.wav" }, File.ReadAllLines(Ui.ListFile));
        }
    }

    [Fact]
    public void ClosingSavesOnOkForTheNextStartAndLeavesTheFileOnCancel()
    {
        Ui.Run(() =>
        {
            Main main = Ui.Start("a◆http://x/a.wav");
            main.lv_MusicDown.Items.Add(new ListViewItem(new[] { "1", "b", "歌手", "http://x/b.wav" }));
            Ui.Select(main.lv_MusicDown, 0);
            Ui.Click(main.lv_MusicDown, "添加音乐");
            Ui.Answer(Ui.Ok, Ui.Ok);
            main.Close();
            Assert.Equal(new[] { "窗口关闭后，播放列表将会消失！是否现在保存", "歌曲列表保存完毕!" }, Ui.Messages);
            main = new Main();
            main.Show();
            Assert.Equal(new[] { "a", "b" }, Ui.Column(main.lv_MusicList, 1));
            Ui.Click(main.lv_MusicList, "清空歌曲");
            Ui.Answer(Ui.Cancel);
            main.Close();
            Assert.Equal(new[] { "a◆http://x/a.wav", "b◆http://x/b.wav" }, File.ReadAllLines(Ui.ListFile));
        });
    }

    [Fact]
    public void AMousePressOnThePlayerLeavesFullScreen()
    {
        using (Main main = Ui.Start())
        {
            Ui.Player(main).fullScreen = true;
            Ui.Raise(Ui.Player(main), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.False(Ui.Player(main).fullScreen);
        }
    }
}
