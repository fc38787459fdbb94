/*
 * Routes a video playlist URL to a site-specific parser. GetDomainFromUrl parses the URL and
 * matches the host against nhk.or.jp. It then asks the nhk_or_jp parser whether the address is a
 * playlist rather than a live stream, and returns a site enum. GetColumns and GetList switch on
 * that enum and delegate to a new nhk_or_jp instance.
 */
using System;
using Zenvitor.Net.Video;
using Zenvitor.Net.Video.Spider;
using Zenvitor.Net.Video.Extend.PlaylistParser;

namespace Zenvitor.Net.Video.Extend
{
	/// <summary>
	/// 播放列表视频解析
	/// </summary>
    public class VideoPlaylist
    {
        /// <summary>
        /// Returns null when the URL is not a recognized playlist address.
        /// </summary>
        public static string[] GetColumns(string url)
        {
            switch (GetDomainFromUrl(url))
            {
                case enumVideoPlaylistWebsite.nhk_or_jp:
                    return new nhk_or_jp().Columns;
            }

            return null;
        }

        private static enumVideoPlaylistWebsite GetDomainFromUrl(string url)
        {
            try
            {
                // A relative or malformed URL makes the Uri constructor throw, and the catch turns
                // that into none.
                Uri u = new Uri(url);
                string domain = u.Host.ToLower();
                // This is a substring match, so a subdomain host such as www3.nhk.or.jp also
                // matches.
                if (domain.Contains("nhk.or.jp"))
                {
                    if (new nhk_or_jp().IsPlaylist(u))//是播放列表地址，否则是直播
                        return enumVideoPlaylistWebsite.nhk_or_jp;
                }
            }
            catch (Exception)
            {

            }

            return enumVideoPlaylistWebsite.none;
        }

        /// <summary>
        /// 获取播放列表 
        /// </summary>
        /// <param name="url"></param>
        /// <param name="page">默认第一页</param>
        /// <returns></returns>
        public static PlaylistVideoInfo GetList(string url, int page = 1)
        {
            PlaylistVideoInfo playlist = null;
            try
            {
                // Page numbers below 1 are clamped to 1, so 0 or -3 requests the first page.
                if (page < 1)
                    page = 1;

                switch (GetDomainFromUrl(url))
                {
                    case enumVideoPlaylistWebsite.nhk_or_jp:
                        playlist = new nhk_or_jp().GetList(url, page);
                        break;
                }
            }
            catch (Exception)
            {

            }

            // Stays null for unrecognized URLs and when the parser throws.
            return playlist;
        }

    }
}
