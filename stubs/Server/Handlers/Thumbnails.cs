// Web API server stand-in: the record thumbnails under /img/ (server-api.md §17.2), Digest-protected with the
// credentials DOWNLOAD_OPTIONS hands out (thumbnailcertification), served from data/img/.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace Server.Handlers;

public static class Thumbnails
{
    const string Realm = "img";

    /// <summary>The nonces this server has issued (a response must answer one of them).</summary>
    static readonly ConcurrentDictionary<string, bool> nonces = new();

    static string Md5(string text) =>
        Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();

    /// <summary>The fields of an "Authorization: Digest k=v, k="v", …" header (null when it is no Digest header).</summary>
    static Dictionary<string, string> Fields(string header)
    {
        if (string.IsNullOrEmpty(header) || !header.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return null;
        var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var text = header.Substring(7);
        var i = 0;
        while (i < text.Length)
        {
            while (i < text.Length && (text[i] == ' ' || text[i] == ',')) i++;
            var eq = text.IndexOf('=', i);
            if (eq < 0) break;
            var key = text.Substring(i, eq - i).Trim();
            i = eq + 1;
            string value;
            if (i < text.Length && text[i] == '"')
            {
                var end = text.IndexOf('"', i + 1);
                if (end < 0) end = text.Length;
                value = text.Substring(i + 1, end - i - 1);
                i = end + 1;
            }
            else
            {
                var end = text.IndexOf(',', i);
                if (end < 0) end = text.Length;
                value = text.Substring(i, end - i).Trim();
                i = end;
            }
            fields[key] = value;
        }
        return fields;
    }

    /// <summary>Whether the request's Digest answer matches the thumbnail user and password (RFC 2617, MD5, qop auth or none).</summary>
    static bool Authorized(HttpRequest http, Store store)
    {
        var fields = Fields(http.Headers.Authorization.ToString());
        if (fields == null) return false;
        string Get(string key) => fields.TryGetValue(key, out var v) ? v : "";
        var credentials = store.Systems["thumbnailcertification"] as JsonObject;
        var user = Store.Cell(credentials, "USERID");
        if (user == "" || Get("username") != user || Get("realm") != Realm || !nonces.ContainsKey(Get("nonce"))) return false;
        var ha1 = Md5(user + ":" + Realm + ":" + Store.Cell(credentials, "PASSWORD"));
        var ha2 = Md5(http.Method + ":" + Get("uri"));
        var expected = Get("qop") == ""
            ? Md5(ha1 + ":" + Get("nonce") + ":" + ha2)
            : Md5(ha1 + ":" + Get("nonce") + ":" + Get("nc") + ":" + Get("cnonce") + ":" + Get("qop") + ":" + ha2);
        return string.Equals(expected, Get("response"), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>The hierarchy folder of a record id as the client computes it: the number after the first two
    /// characters divided by 100.</summary>
    static string HierarchyFolder(string recordId) =>
        ((long.TryParse(recordId.Length > 2 ? recordId.Substring(2) : "", out var n) ? n : 0) / 100).ToString();

    /// <summary>GET /img/{folder}/{RECORD_ID}_{RECORD_NO}.jpg (main list) or /img/{RECORD_ID}_{RECORD_NO}.jpg
    /// (thumbnail control): 401 with a Digest challenge until the credentials are answered, then the JPEG of
    /// that live record's revision from data/img/{folder}/, or 404.</summary>
    public static IResult Get(string path, HttpRequest http, Store store)
    {
        if (!Authorized(http, store))
        {
            var nonce = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
            nonces[nonce] = true;
            http.HttpContext.Response.Headers.WWWAuthenticate = $"Digest realm=\"{Realm}\", qop=\"auth\", nonce=\"{nonce}\", algorithm=MD5";
            return Results.StatusCode(401);
        }
        var parts = (path ?? "").Split('/');
        var name = parts[^1];
        var stem = Path.GetFileNameWithoutExtension(name);
        var cut = stem.LastIndexOf('_');
        if (parts.Length > 2 || !name.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || cut <= 0) return Results.NotFound();
        var recordId = stem.Substring(0, cut);
        var revision = stem.Substring(cut + 1);
        var folder = HierarchyFolder(recordId);
        if (parts.Length == 2 && parts[0] != folder) return Results.NotFound();
        lock (store)
        {
            var live = store.Table("records").Any(r => Store.Cell(r, "RECORD_ID") == recordId && Store.Cell(r, "DEL_FLG") != "1"
                && (Store.Cell(r, "RECORD_NO") == revision || Store.Cell(r, "KAITEI_NO") == revision));
            if (!live) return Results.NotFound();
        }
        var file = Path.Combine(store.DataDir, "img", folder, recordId + "_" + revision + ".jpg");
        return File.Exists(file) ? Results.Bytes(File.ReadAllBytes(file), "image/jpeg") : Results.NotFound();
    }
}
