/*
 * Lists the playlist sites, with none as the zero value.
 */
namespace Zenvitor.Net.Video.Spider
{
    /// <summary>
    /// 播放列表网站
    /// </summary>
    public enum enumVideoPlaylistWebsite
    {
        none,
        nhk_or_jp
    }
}
