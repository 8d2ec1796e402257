using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace MusicPlay
{
    /// <summary>
    /// 酷狗在线搜索：构造时按曲名搜索一页，每首歌的下载地址交给 update
    /// </summary>
    class TaskDown
    {
        /// <summary>
        /// 添加一行搜索结果的方法，由 Main 在搜索前设置
        /// </summary>
        public static Main.UpdateListDown update;

        public TaskDown(string keyword, int page)
        {
            string searchUrl = "http://mobilecdn.kugou.com/api/v3/search/song?format=json&keyword="
                + Uri.EscapeDataString(keyword) + "&page=" + page + "&pagesize=20&showtype=1";
            JArray infos = Parse(HttpHelper.Get(searchUrl)).SelectToken("data.info") as JArray;
            if (infos == null)
            {
                return;
            }
            int index = 0;
            foreach (JToken info in infos)
            {
                // 有无损音质(sqhash)时优先下载无损
                string hash = (string)info["sqhash"];
                if (string.IsNullOrEmpty(hash))
                {
                    hash = (string)info["hash"];
                }
                string downUrl = (string)Parse(HttpHelper.Get(GetTrackerUrl(hash)))["url"];
                if (!string.IsNullOrEmpty(downUrl))
                {
                    index++;
                    ListViewItem item = new ListViewItem(index.ToString());
                    item.SubItems.Add((string)info["songname"]);
                    item.SubItems.Add((string)info["singername"]);
                    item.SubItems.Add(downUrl);
                    update(item);
                }
            }
        }

        #region 取下载地址
        private static string GetTrackerUrl(string hash)
        {
            byte[] md5 = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(hash + "kgcloud"));
            string key = BitConverter.ToString(md5).Replace("-", "").ToLower();
            return "http://trackercdn.kugou.com/i/?cmd=4&hash=" + hash + "&key=" + key + "&pid=1&forceDown=0&vip=1";
        }

        /// <summary>
        /// HttpHelper 出错时返回的是异常信息，不是 JSON，此时当作空结果
        /// </summary>
        private static JObject Parse(string json)
        {
            try
            {
                return JObject.Parse(json);
            }
            catch (Exception)
            {
                return new JObject();
            }
        }
        #endregion
    }
}
