/*
 * Describes a software version by its dotted code plus a mark, a description, a download address
 * and a latest flag, and compares two codes part by part. VersionControl fills these fields from
 * the version server.
 */
using System;

namespace Garbetix.Douban.Radio.Assist
{
    public class RadioVersion
    {
        private readonly string _versionCode = @"0.0.0.0";
        private string _downloadUrl = string.Empty;
        private string _versionDes = string.Empty;
        private string _versionMark = string.Empty;
        private bool isLatest;

        /// <summary>
        /// IsLatest starts false; only the code is fixed at construction, and the other fields are
        /// set afterwards.
        /// </summary>
        public RadioVersion(string versionCode)
        {
            IsLatest = false;
            _versionCode = versionCode;
        }

        /// <summary>
        /// 获取 当前软件的版本
        /// </summary>
        public static RadioVersion CurrentVersion
        {
            get
            {
                // A new instance on each read, so changes a caller makes to it are not kept.
                return new RadioVersion("3.9.531.2");
            }
        }


        /// <summary>
        /// 获取 软件的版本
        /// </summary>
        public string VersionCode
        {
            get { return _versionCode; }
        }

        /// <summary>
        /// 获取或设置软件版本的标记。
        /// </summary>
        public string VersionMark
        {
            get { return _versionMark; }
            set { _versionMark = value; }
        }

        /// <summary>
        /// 获取或设置软件版本描述。
        /// </summary>
        public string VersionDes
        {
            get { return _versionDes; }
            set { _versionDes = value; }
        }

        /// <summary>
        /// 获取或设置软件新版本的发布地址。
        /// </summary>
        public string DownloadUrl
        {
            get { return _downloadUrl; }
            set { _downloadUrl = value; }
        }

        /// <summary>
        /// 获取是否是最新版本
        /// </summary>
        public bool IsLatest
        {
            get { return isLatest; }
            set { isLatest = value; }
        }

        /// <summary>
        /// 是否新发布的更新现版本
        /// </summary>
        /// <param name="olderVersion">现版本</param>
        public bool IsNewer(RadioVersion olderVersion)
        {
            string[] newVersion = _versionCode.Split('.');
            string[] oldVersion = olderVersion._versionCode.Split('.');
            // Codes with a different number of parts count as newer without any part being
            // compared.
            if (newVersion.Length != oldVersion.Length)
            {
                return true;
            }
            for (int i = 0; i < newVersion.Length; i++)
            {
                short v1 = Convert.ToInt16(newVersion[i]);
                short v2 = Convert.ToInt16(oldVersion[i]);
                if (v2 < v1)
                {
                    return true;
                }
                if (v2 > v1)
                {
                    return false;
                }
            }
            return false;
        }
    }
}
