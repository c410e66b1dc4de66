// Stand-in for the game's level server at levels.example (a service, not rebuilt): in process, it
// keeps each published level as "<code>.xml", and its play count as "<code>.plays", in the folder
// that the environment variable LEVEL_SERVER_DIR names (default: "levelserver" in the system temp
// folder). It answers the requests LevelParser and MironoJsonListParser send, only from what was
// published to it: the current version (LEVEL_SERVER_VERSION, default "21"), a play count, a level
// by its code, a publish (stores the XML, answers the code) and the list of published levels (JSON).
// A code is the level id without its '#'. An unknown code answers "404 Not Found". No game logic.
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;
using UnityEngine;
using UnityStandIn;

public static class LevelServer
{
    public static HostReply Answer(string url, WWWForm form)
    {
        string dir = Environment.GetEnvironmentVariable("LEVEL_SERVER_DIR") ?? Path.Combine(Path.GetTempPath(), "levelserver");
        Directory.CreateDirectory(dir);
        string page = url.Split('?')[0];
        page = page.Substring(page.LastIndexOf('/') + 1);
        int q = url.IndexOf("levelname=");
        string code = Code(q < 0 ? "" : url.Substring(q + 10));
        if (page == "currentversion.php")
            return new HostReply { text = Environment.GetEnvironmentVariable("LEVEL_SERVER_VERSION") ?? "21" };
        if (page == "publish.php")
        {
            code = Code(form.fields["levelname"]);
            File.WriteAllText(Path.Combine(dir, code + ".xml"), form.fields["levelxml"]);
            return new HostReply { text = code };
        }
        if (page == "alllevels.php")
            return new HostReply { text = JsonConvert.SerializeObject(Directory.GetFiles(dir, "*.xml").OrderBy(f => f, StringComparer.Ordinal).Select(f => Entry(dir, f))) };
        if (code == "" || !File.Exists(Path.Combine(dir, code + ".xml")))
            return new HostReply { error = "404 Not Found" };
        if (page == "getlevel.php")
            return new HostReply { text = File.ReadAllText(Path.Combine(dir, code + ".xml")) };
        if (page == "totalplayed.php")
        {
            string plays = (Plays(dir, code) + 1).ToString();
            File.WriteAllText(Path.Combine(dir, code + ".plays"), plays);
            return new HostReply { text = plays };
        }
        return new HostReply { error = "404 Not Found" };
    }

    // The code in a request: up to the next parameter, without '#', and no path.
    static string Code(string s)
    {
        return Path.GetFileName(Uri.UnescapeDataString(s.Split('&')[0]).Replace("#", ""));
    }

    static int Plays(string dir, string code)
    {
        string f = Path.Combine(dir, code + ".plays");
        return File.Exists(f) ? int.Parse(File.ReadAllText(f)) : 0;
    }

    // One row of the list, as LVO's fields name them: the uploader, the level's own code and its plays.
    static object Entry(string dir, string file)
    {
        XmlDocument d = new XmlDocument();
        d.Load(file);
        return new { uname = d.DocumentElement.GetAttribute("levelname"), levelcode = d.DocumentElement.GetAttribute("levelcode"), played = Plays(dir, Path.GetFileNameWithoutExtension(file)).ToString() };
    }
}
