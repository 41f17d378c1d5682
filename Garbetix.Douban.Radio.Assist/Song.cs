/*
 * Models a played song and its album, and fills in album details by scraping the album page.
 * SetInfo takes a report link and pulls the album and song IDs from it. It then downloads the
 * album page through one shared web worker and reads the release date, album name, cover,
 * performers and rating with regular expressions. Performer names are normalised before they are
 * stored on the Album. Songs are equal when their title and listen time match.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Garbetix.Utility.WebWorker;
using System.Web;
using Microsoft.VisualBasic;

namespace Garbetix.Douban.Radio.Assist
{
    public class Song
    {
        public static string DefaultTitle = @"豆瓣电台";
        /// <summary>
        /// Shared placeholder song carrying only the default title.
        /// </summary>
        public static Song DefaultSong = new Song()
        {
            _title = DefaultTitle
        };

        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private FavState _faveState = FavState.LikeUnlike;

        public FavState FaveState
        {
            get { return _faveState; }
            set { _faveState = value; }
        }

        private string _songID;

        public string SongID
        {
            get { return _songID; }
            set { _songID = value; }
        }

        private Album _album;

        public Album Album
        {
            get { return _album; }
        }

        /// <summary>
        /// Defaults to the moment the song object is created; together with the title it decides
        /// equality.
        /// </summary>
        private DateTime _listenTime = DateTime.Now;

        public DateTime ListenTime
        {
            get{return _listenTime;}
            set { _listenTime = value; }
        }

        /// <summary>
        /// One worker shared by all SetInfo calls; it is replaced with a new one whenever the album
        /// page cannot be parsed.
        /// </summary>
        private static DoubanWebWorker _doubanWebWorker = new DoubanWebWorker();
        /// <summary>
        /// 设置歌曲信息(组合，专辑，歌词等)
        /// </summary>
        public static void SetInfo(string bstrUrl,Song song)
        {
            // Without a matching report link, nothing on the song is changed.
            Match match = Regex.Match(bstrUrl, @"douban.com/subject/(?<albumID>\d+)/report\?song_id=(?<songID>\d+)");
            if (match.Success)
            {
                song._songID = match.Groups["songID"].Value;
                song._album = new Album(match.Groups["albumID"].Value);

                string url = string.Format("http://www.douban.com/subject/{0}/", song._album.AlbumID);
                int tryTime = 3;
                string response = string.Empty;
                // Up to three attempts, 2.5 seconds apart. If all of them fail, response stays
                // empty, both patterns below miss, and the album keeps only its ID.
                while (tryTime > 0)
                {
                    try
                    {
                        response = _doubanWebWorker.AchieveResponse(url, null, null, true, RequestMethod.GET);
                        tryTime = 0;
                    }
                    catch
                    {
                        tryTime--;
                        System.Threading.Thread.Sleep(2500);
                    }
                } 

                match = Regex.Match(response, @"发行时间:</span>(?<aTime>[^<]+)");
                if (match.Success)
                {
                    // The release date is kept as the decoded text from the page, not parsed into
                    // a date.
                    song._album.PublishDate = HttpUtility.HtmlDecode(match.Groups["aTime"].Value).Trim();
                }
                // One pattern reads the h1 album name, the cover ID (an "s" plus digits before
                // ".jpg"), an optional performer span and the rating, which may be empty.
                match = Regex.Match(response, @"<h1>(?<aName>[\w\W]+)</h1>[\w\W]*?/lpic/(?<acover>s\d+).jpg""[\w\W]*?<div id=""info"">(?:[\w\W]*?<span><span class=""pl"">表演者[\w\W]*?:(?<pName>[\w\W]+?)</span>)?[\w\W]*?</span>\W*<strong class=""ll rating_num"">(?<aMark>\d+.\d+)?</strong>");
                if (match.Success)
                {
                    song._album.Name = HttpUtility.HtmlDecode(match.Groups["aName"].Value).Trim();
                    // Strips HTML tags, such as links around performer names, before entities are
                    // decoded.
                    Regex regTrim = new Regex("<.+?>", RegexOptions.IgnoreCase);
                    if (match.Groups["pName"] != null)
                    {
                        string singer = regTrim.Replace(match.Groups["pName"].Value, "");
                        singer = HttpUtility.HtmlDecode(singer).Trim();
                        // Several performers are separated by '/'; each is normalised, and names
                        // that become the same after normalising are kept once, so "A / A" gives
                        // one artist.
                        if (singer.IndexOf('/') > 0)
                        {
                            List<string> artists = new List<string>();
                            string[] singers = singer.Split('/');
                            foreach (string performer in singers)
                            {
                                string artist = CovertArtist(performer);
                                if (!artists.Contains(artist))
                                {
                                    artists.Add(artist);
                                }
                            }
                            song._album.Artists = artists;
                        }
                        else
                        {
                            song._album.Artists = new List<string>() { CovertArtist(singer) };
                        }
                    }
                    if (!string.IsNullOrEmpty(match.Groups["aMark"].Value))
                    {
                        // The page writes the rating with a dot whatever the system's culture.
                        song._album.Mark = Convert.ToDouble(match.Groups["aMark"].Value, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if(!string.IsNullOrEmpty(match.Groups["acover"].Value))
                    {
                        song._album.CoverID = match.Groups["acover"].Value;
                    }
                }
                else
                {
                    _doubanWebWorker = new DoubanWebWorker();
                }
            }
        }

        /// <summary>
        /// Maps a few spellings of performer names to one preferred form, looked up after the
        /// simplified-Chinese conversion.
        /// </summary>
        private static Dictionary<string, string> _converts = new Dictionary<string, string>()
        {
            {"Penny","戴佩妮"},
            {"Eason Chan","陈奕迅"},
            {"Miriam Yeung","杨千嬅"},
            {"飞儿乐团","F.I.R."},
            {"林了祥","林子祥"}, 
        };
        private static string CovertArtist(string singer)
        {
            // Trims the name and converts it to simplified Chinese characters first, so names
            // written in either script reach the same table key.
            singer = Strings.StrConv(singer.Trim(), VbStrConv.SimplifiedChinese, 0);
            if (_converts.ContainsKey(singer))
            {
                singer = _converts[singer];
            }
            return singer;
        }

        public override bool Equals(object obj)
        {
            Song song = obj as Song;
            if(song!=null)
            {
                return song._title==_title && song._listenTime==_listenTime;
            }
            return false;
        }

        /// <summary>
        /// Uses only the listen time, truncated to int; equal songs therefore get equal hashes,
        /// since equality requires the same listen time.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)_listenTime.Ticks;
        }
    }

    /// <summary>
    /// Album details filled in by Song.SetInfo; most setters are internal, so outside code can only
    /// read those fields.
    /// </summary>
    public class Album
    {
        private readonly string _albumID;
        public Album(string id)
        {
            _albumID = id;
        }

        public string ArtistString
        {
            // Joins artists with '/', so two artists become "A/B"; the result is empty when no
            // artists were set.
            get
            {
                string str = string.Empty;
                if (Artists != null)
                {
                    str = string.Join("/", Artists.ToArray());
                }
                return str;
            }
        }
        private List<string> artists;

        public List<string> Artists
        {
            get { return artists; }
            set { artists = value; }
        }

        private string name;

        public string Name
        {
            get { return name; }
            internal set { name = value; }
        }

        private double mark;

        public double Mark
        {
            get { return mark; }
            internal set { mark = value; }
        }

        private string publishDate;

        public string PublishDate
        {
            get { return publishDate; }
            internal set { publishDate = value; }
        }

        public string AlbumID
        {
            get { return _albumID; }
        }

        private string _coverID;

        public string CoverID
        {
            get { return _coverID; }
            internal set { _coverID = value; }
        }
    }
}
