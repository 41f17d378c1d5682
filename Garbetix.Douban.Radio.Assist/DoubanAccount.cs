/*
 * Represents a Douban account as a name, a log state and a cookie dictionary. Whether the account
 * is logged in, and its session, email and ID, are all read from fixed cookie names in that
 * dictionary. DoubanCookie fills the dictionary by parsing a raw cookie string, and AccountControl
 * builds accounts from these pieces.
 */
using System;
using System.Collections.Generic;

namespace Garbetix.Douban.Radio.Assist
{
    public class DoubanAccount
    {
        /// <summary>
        /// Cookie names: ck holds the session and decides IsLoged, ue holds the email, and dbcl2
        /// holds the ID.
        /// </summary>
        public const string SessionKey = "ck";
        public const string EmailKey = "ue";
        public const string IDKey = "dbcl2";

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private DoubanCookie cookie;

        public DoubanCookie Cookie
        {
            get { return cookie; }
            set { cookie = value; }
        }

#region  Convenient
        /// <summary>
        /// All the convenience members read Cookie directly, so Cookie must be set first;
        /// UnLogedAccount sets it to an empty dictionary.
        /// </summary>
        public bool IsLoged
        {
            get
            {
                return Cookie.ContainsKey(SessionKey);
            }
        }
        public string CurrentSession
        {
            get
            {
                if (Cookie.ContainsKey(SessionKey))
                {
                    return Cookie[SessionKey];
                }
                else
                {
                    return string.Empty;
                }
            }
            // A non-null value sets the session cookie; null removes it, and an absent cookie is
            // left alone.
            set
            {
                if (value != null)
                {
                    Cookie[SessionKey] = value;
                }
                else if (Cookie.ContainsKey(SessionKey))
                {
                    Cookie.Remove(SessionKey);
                }
            }
        } 
        public string Email
        {
            get
            {
                if (Cookie.ContainsKey(EmailKey))
                {
                    return Cookie[EmailKey];
                }
                else
                {
                    return string.Empty;
                }
            }
        } 
        public string ID
        {
            get
            {
                if (Cookie.ContainsKey(IDKey))
                {
                    return Cookie[IDKey];
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (value != null)
                {
                    Cookie[IDKey] = value;
                }
                else if (Cookie.ContainsKey(IDKey))
                {
                    Cookie.Remove(IDKey);
                }
            }
        }
        /// <summary>
        /// True when the dbcl2 cookie is present, independent of the ck session cookie that IsLoged
        /// checks.
        /// </summary>
        public bool IsLoginWithID
        {
            get
            {
                return Cookie.ContainsKey(IDKey);
            }
        }
        /// <summary>
        /// A new instance on each read, so callers such as AccountControl can change it without
        /// touching other accounts. It starts with an empty cookie, an empty name and the state
        /// UnChanged.
        /// </summary>
        public static DoubanAccount UnLogedAccount
        {
            get
            {
                DoubanAccount account = new DoubanAccount();
                account.Cookie = new DoubanCookie();
                account.Name = string.Empty;
                account.LogState = LogState.UnChanged;
                return account;
            }
        }
#endregion
        private LogState logState;

        public LogState LogState
        {
            get { return logState; }
            set { logState = value; }
        }
    }


    /// <summary>
    /// Cookie name-value pairs parsed from a raw header string; as a plain Dictionary it compares
    /// names case-sensitively.
    /// </summary>
    public class DoubanCookie : Dictionary<string, string>
    {
        private string _cookieString;

        public string CookieString
        {
            get { return _cookieString; }
            // Assigning a new string rebuilds the dictionary from scratch, so entries added
            // earlier through the indexer are dropped; null or empty leaves the dictionary empty.
            set
            {
                Clear();
                _cookieString = value;

                if (!string.IsNullOrEmpty(_cookieString))
                {
                    string[] cookies = _cookieString.Split(';');
                    string[] sessions;
                    foreach (string cookie in cookies)
                    {
                        if (!string.IsNullOrEmpty(cookie))
                        {
                            // Split at the first '=' only, so for "a=b=c" the stored value is
                            // "b=c".
                            sessions = cookie.Split(new char[] { '=' }, 2);
                            // Pieces with no '=' and names beginning __utm or __gads are skipped;
                            // for example "ck=abc; __utma=1; ue=x" yields ck=abc and ue=x.
                            if (sessions != null && sessions.Length > 1 && sessions[0].Trim().IndexOf("__utm") != 0 && sessions[0].Trim().IndexOf("__gads") != 0)
                            {
                                // A name that comes twice keeps its last value.
                                this[sessions[0].Trim()] = sessions[1].Trim();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as DoubanAccount.CurrentSession: the ck value, or empty when it is absent.
        /// </summary>
        public string Session
        {
            get
            {
                if (ContainsKey(DoubanAccount.SessionKey))
                {
                    return this[DoubanAccount.SessionKey];
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
