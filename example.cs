/*
 * Prints the column headers, then each video row of the playlist at args[0]; an optional args[1]
 * replaces the parser's API template.
 */
#:project src
using Zenvitor.Net.Video.Extend;
using Zenvitor.Net.Video.Extend.PlaylistParser;

if (args.Length > 1)
    nhk_or_jp.Api = args[1];
Console.WriteLine(string.Join(" | ", VideoPlaylist.GetColumns(args[0])));
foreach (string[] video in VideoPlaylist.GetList(args[0]).Videos)
    Console.WriteLine(string.Join(" | ", video));
