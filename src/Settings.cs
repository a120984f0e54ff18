using System;
using System.IO;

namespace ClientUpdater
{
    /// <summary>
    /// The launcher's addresses and versions, read from settings\config.ini and written back by
    /// frmMain.saveLocalSettings. GameExe and GameHash come from the patch server's config.ini.
    /// </summary>
    public class Settings
    {
        public string siteurl;
        public string sitenews;
        public string patchsite;
        public string voteurl;
        public string registerpage;
        public string forumURL;
        public int clientver;
        public int patchver;
        public string GameExe;
        public string GameHash;

        /// <summary>
        /// A missing file or entry leaves that field as it was, so the launcher still opens.
        /// </summary>
        public void LoadSettings(string path)
        {
            StreamReader tr;
            try
            {
                tr = new StreamReader(path);
            }
            catch (Exception)
            {
                return;
            }

            IniXml ini = new IniXml(tr);
            tr.Close();

            siteurl = ini.getXmlString("/root/siteurl/site") ?? siteurl;
            sitenews = ini.getXmlString("/root/sitenews/site") ?? sitenews;
            patchsite = ini.getXmlString("/root/patchsite/site") ?? patchsite;
            voteurl = ini.getXmlString("/root/voteurl/site") ?? voteurl;
            registerpage = ini.getXmlString("/root/registerpage/site") ?? registerpage;
            forumURL = ini.getXmlString("/root/forumurl/site") ?? forumURL;
            GameExe = ini.getXmlString("/root/gameexe/file") ?? GameExe;
            GameHash = ini.getXmlString("/root/gamehash/md5") ?? GameHash;

            int ver;
            if (int.TryParse(ini.getXmlString("/root/clientver/ver"), out ver))
                clientver = ver;
            if (int.TryParse(ini.getXmlString("/root/patchver/ver"), out ver))
                patchver = ver;
        }
    }
}
