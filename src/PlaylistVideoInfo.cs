/*
 * One page of playlist rows, each in Columns order, plus the total page count.
 */
using System.Collections.Generic;

namespace Zenvitor.Net.Video
{
    /// <summary>
    /// 播放列表一页的视频
    /// </summary>
    public class PlaylistVideoInfo
    {
        public int PageCount { get; set; }

        public List<string[]> Videos { get; set; }
    }
}
