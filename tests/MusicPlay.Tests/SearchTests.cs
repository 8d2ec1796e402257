using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using MusicPlay;
using Newtonsoft.Json.Linq;
using Xunit;

[Collection("ui")]
public class SearchTests
{
    [Fact]
    public void SearchGivesNumberedRowsForANameOrASharedWordAndRefusesAnEmptyBox()
    {
        using (Main main = Ui.Start())
        {
            Ui.Search(main, "一百万个可能", 1);
            ListViewItem row = main.lv_MusicDown.Items[0];
            Assert.Equal(new[] { "1", "一百万个可能", "Christine Welch" }, new[] { row.Text, row.SubItems[1].Text, row.SubItems[2].Text });
            Assert.StartsWith("http://fs.kugou.com/", row.SubItems[3].Text);
            Ui.Search(main, "月", 4);
            Assert.Equal(new[] { "1", "2", "3", "4" }, Ui.Column(main.lv_MusicDown, 0));
            Ui.Answer(Ui.Ok);
            Ui.Search(main, "", 0);
            Assert.Equal(new[] { "错误,请先输入曲名!" }, Ui.Messages);
        }
    }

    [Fact]
    public void ClearEmptiesTheResults()
    {
        using (Main main = Ui.Start())
        {
            Ui.Search(main, "月", 4);
            Ui.Click(main.lv_MusicDown, "清空列表");
            Assert.Empty(main.lv_MusicDown.Items);
        }
    }

    [Fact]
    public void CopyPutsTheRowsAddressOnTheClipboard()
    {
        using (Main main = Ui.Start())
        {
            Ui.Search(main, "月", 4);
            Ui.Select(main.lv_MusicDown, 2);
            Ui.Click(main.lv_MusicDown, "复制地址");
            Assert.Equal(main.lv_MusicDown.Items[2].SubItems[3].Text, Clipboard.GetText());
        }
    }

    [Fact]
    public void AddPutsTheRowInThePlaylistOnce()
    {
        using (Main main = Ui.Start("a◆http://x/a.wav"))
        {
            Ui.Search(main, "一百万个可能", 1);
            Ui.Select(main.lv_MusicDown, 0);
            Ui.Click(main.lv_MusicDown, "添加音乐");
            ListViewItem row = main.lv_MusicList.Items[1];
            Assert.Equal(new[] { "2", "一百万个可能", main.lv_MusicDown.Items[0].SubItems[3].Text }, new[] { row.Text, row.SubItems[1].Text, row.SubItems[2].Text });
            Ui.Answer(Ui.Ok);
            Ui.Click(main.lv_MusicDown, "添加音乐");
            Assert.Equal(new[] { "添加的歌曲已经存在，无需重复添加！" }, Ui.Messages);
            Assert.Equal("播放列表(2)", main.groupBox1.Text);
        }
    }

    [Fact]
    public void PreviewAndDoubleClickPlayTheResultAndThePlaylistGoesOnWhereItWas()
    {
        using (Main main = Ui.Start("a◆http://x/a.wav", "b◆http://x/b.wav", "c◆http://x/c.wav"))
        {
            Ui.Select(main.lv_MusicList, 0);
            Ui.Click(main.lv_MusicList, "播放歌曲");
            Ui.Search(main, "月", 4);
            Ui.Select(main.lv_MusicDown, 3);
            Ui.Click(main.lv_MusicDown, "试听音乐");
            Assert.Equal(main.lv_MusicDown.Items[3].SubItems[3].Text, Ui.Player(main).URL);
            Ui.Select(main.lv_MusicDown, 2);
            Ui.Raise(main.lv_MusicDown, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Equal(main.lv_MusicDown.Items[2].SubItems[3].Text, Ui.Player(main).URL);
            Assert.Equal("http://x/b.wav", Ui.NextSong(main));
        }
    }

    [Fact]
    public void TaskDownTakesTheLosslessAddressFirstLeavesOutSongsWithoutOneAndSurvivesANonJsonReply()
    {
        List<ListViewItem> rows = new List<ListViewItem>();
        TaskDown.update = rows.Add;
        new TaskDown("月", 1);
        string json = new WebClient { Encoding = Encoding.UTF8 }.DownloadString("http://mobilecdn.kugou.com/api/v3/search/song?format=json&keyword=%E6%9C%88&page=1&pagesize=20&showtype=1");
        JArray infos = (JArray)JObject.Parse(json)["data"]["info"];
        Assert.Equal(4, rows.Count);
        for (int i = 0; i < infos.Count; i++)
        {
            string sqhash = (string)infos[i]["sqhash"];
            Assert.Contains(sqhash != "" ? sqhash : (string)infos[i]["hash"], rows[i].SubItems[3].Text);
        }
        Assert.Contains(infos, info => (string)info["sqhash"] == "");

        rows.Clear();
        new TaskDown("晴天", 1);
        Assert.Empty(rows);
        try
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            new TaskDown("月", 1);
            Assert.Empty(rows);
        }
        finally
        {
            WebRequest.DefaultWebProxy = new WebProxy(KugouStub.Proxy);
        }
    }
}
