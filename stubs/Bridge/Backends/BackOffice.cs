// Stand-in for the bridge service's own classes: BackOffice.Service.Authentication (the bridge sign-in) and
// BackOffice.Service.FileManager (the bridge host's folders and files, for the remote file browser).
using System;
using System.IO;
using System.Linq;
using Bridge.Core;

namespace Bridge.Backends
{
    public class BackOffice : IBackend
    {
        public void Register(Registry r)
        {
            r.AddOpen("BackOffice.Service.Authentication", "GetTokenAndroid", GetTokenAndroid);
            r.Add("BackOffice.Service.FileManager", "GetDirectoryCotents", GetDirectoryContents);
        }

        /// <summary>[user, MD5 hash of the password] against the bridge's configured user and password.</summary>
        static Reply GetTokenAndroid(Call c)
        {
            if (c.S(0) != BridgeServer.Setting("User") || !string.Equals(c.S(1), Crypto.MD5Hash(BridgeServer.Setting("Password")), StringComparison.OrdinalIgnoreCase))
                return Reply.Fail("Invalid user name or password");
            return Reply.Ok(Sessions.Open("Bridge", null).Token);
        }

        /// <summary>[T, folder ("" = the browsing root), file pattern]: the folders, then the files matching the pattern.</summary>
        static Reply GetDirectoryContents(Call c)
        {
            var dir = string.IsNullOrEmpty(c.S(1)) ? BridgeServer.Setting("FilesRoot") ?? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) : c.S(1);
            var options = new EnumerationOptions { IgnoreInaccessible = true, MatchType = MatchType.Win32 };
            var folders = Directory.GetDirectories(dir, "*", options).OrderBy(p => p, StringComparer.OrdinalIgnoreCase)
                .Select(p => new object[] { Path.GetFileName(p), "Folder", p });
            var files = Directory.GetFiles(dir, string.IsNullOrEmpty(c.S(2)) ? "*" : c.S(2), options).OrderBy(p => p, StringComparer.OrdinalIgnoreCase)
                .Select(p => new object[] { Path.GetFileName(p), "File", p });
            return Reply.Matrix(null, Tables.Page(c, new[] { "Name", "Type", "Path" }, folders.Concat(files)));
        }
    }
}
