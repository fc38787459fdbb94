using Xunit;
using Zenvitor.Net.Video.Extend;
using Zenvitor.Net.Video.Extend.PlaylistParser;

public class VideoPlaylistTests
{
    const string Japanology = "https://www3.nhk.or.jp/nhkworld/en/ondemand/program/video/japanology/";

    [Fact]
    public void GetColumns()
    {
        Assert.Equal(new[] { "Title", "Url" }, VideoPlaylist.GetColumns(Japanology));
        Assert.Null(VideoPlaylist.GetColumns("https://www3.nhk.or.jp/nhkworld/en/live/"));
        // A program path on another host is expected to give null, so the host matters as well as
        // the path.
        Assert.Null(VideoPlaylist.GetColumns("https://example.com/nhkworld/en/ondemand/program/video/japanology/"));
        Assert.Null(VideoPlaylist.GetColumns(null));
    }

    [Fact]
    public void GetList()
    {
        // The template is static, so this redirect stays in effect for any later test.
        nhk_or_jp.Api = "http://127.0.0.1:8642/{0}.json";
        // Page 0 is expected to give the first page.
        var list = VideoPlaylist.GetList(Japanology, 0);
        Assert.Equal(1, list.PageCount);
        Assert.Equal(new[] { "Wagashi", "https://www3.nhk.or.jp/nhkworld/en/ondemand/video/2029102/" }, list.Videos[1]);
        Assert.Empty(VideoPlaylist.GetList(Japanology, 2).Videos);
        // A program id with no JSON file on the server is expected to give null.
        Assert.Null(VideoPlaylist.GetList(Japanology.Replace("japanology", "missing"), 1));
    }
}
