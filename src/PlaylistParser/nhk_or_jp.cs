/*
 * Fetches a program's episode list as JSON from the Api template and returns one page of title and
 * link rows. GetList takes the last path segment of the URL as the program id and downloads the
 * whole episode array on every call. It then slices that array into pages of PageSize.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace Zenvitor.Net.Video.Extend.PlaylistParser
{
    /// <summary>
    /// NHK World 点播节目播放列表解析
    /// </summary>
    public class nhk_or_jp
    {
        private const int PageSize = 20;

        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// {0} receives the program id; being static, a change here affects every instance.
        /// </summary>
        public static string Api = "https://nwapi.nhk.jp/nhkworld/vodesdlist/v7b/program/{0}/en/all/all.json";

        public string[] Columns { get; } = { "Title", "Url" };

        public bool IsPlaylist(Uri u)
        {
            return u.AbsolutePath.Contains("/ondemand/program/");
        }

        public PlaylistVideoInfo GetList(string url, int page)
        {
            // For ".../program/video/japanology/" the last segment "japanology/" is trimmed to
            // "japanology".
            string id = new Uri(url).Segments.Last().Trim('/');
            // Blocks on the download through .Result; ToList runs inside the using block because
            // the JSON elements become unusable once the document is disposed.
            using (JsonDocument doc = JsonDocument.Parse(Client.GetStringAsync(string.Format(Api, id)).Result))
            {
                JsonElement[] episodes = doc.RootElement.GetProperty("data").GetProperty("episodes").EnumerateArray().ToArray();
                // PageCount rounds up: 41 episodes give (41 + 19) / 20 = 3. Page 2 skips 20 items.
                // A page past the end gives an empty list, and page 0 skips -20, which LINQ treats
                // as skipping nothing.
                return new PlaylistVideoInfo
                {
                    PageCount = (episodes.Length + PageSize - 1) / PageSize,
                    Videos = episodes.Skip((page - 1) * PageSize).Take(PageSize)
                        .Select(e => new[] { e.GetProperty("sub_title").GetString(), "https://www3.nhk.or.jp" + e.GetProperty("url").GetString() })
                        .ToList()
                };
            }
        }
    }
}
