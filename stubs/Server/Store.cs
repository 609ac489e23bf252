// Web API server stand-in: the in-memory state, seeded at start from the JSON files in data/.
using System.Text.Json.Nodes;

namespace Server;

public class Store
{
    public const string DefaultLanguage = "JPN";

    public string DataDir;
    public ILogger Log;

    // Seeded tables (rows are JSON objects keyed by column name).
    public JsonObject Systems = new JsonObject();        // systems.json
    public List<JsonObject> Users = new();                // users.json
    public List<JsonObject> Roles = new();                // roles.json "RollList"   (ROLL_ID, ROLL_NAME)
    public List<JsonObject> RolePrograms = new();         // roles.json "RollPgList" (ROLL_ID, PG_ID, ACCESS_FLAG)
    public List<JsonObject> Options = new();              // options.json (OPTION_NAME, OPTION_VALUE)
    public List<JsonObject> Languages = new();            // languages.json (KUBUN_VALUE, KUBUN_NAME)
    public List<JsonObject> Labels = new();               // labels.json (LABEL_ID, JPN, ENG, …)
    public List<JsonObject> Messages = new();             // messages.json (MESSAGE_ID, JPN, ENG, …)
    public List<JsonObject> Folders = new();              // folders.json (TREE, FOLDER_ID, PFOLDER_ID, FOLDER_TYPE, …)

    /// <summary>Other seeded tables, read from data/&lt;name&gt;.json on first use and kept in memory.</summary>
    readonly Dictionary<string, List<JsonObject>> tables = new();

    /// <summary>The rows of the seeded table data/&lt;name&gt;.json (empty when the file is missing; records also
    /// take the rows of data/*-records.json);
    /// the list is the live state: handlers add, change and remove rows in it.</summary>
    public List<JsonObject> Table(string name)
    {
        if (!tables.TryGetValue(name, out var rows))
        {
            rows = Rows(ReadFile(name + ".json"));
            if (name == "records")
            {
                // the screens' own seed records (data/<area>-records.json) join the shared ones
                foreach (var f in Directory.GetFiles(DataDir, "*-records.json").OrderBy(f => f))
                    rows.AddRange(Rows(JsonNode.Parse(File.ReadAllText(f))));
            }
            tables[name] = rows;
        }
        return rows;
    }

    // Run-time state.
    public Dictionary<string, string> Tickets = new();    // USER_ID -> login ticket
    public List<JsonObject> Errors = new();               // error reports (SendException)
    public Dictionary<string, byte[]> Contents = new();   // files/ (FILE_ID -> the stored file's bytes)

    public static Store Load(string dir, ILogger log)
    {
        var s = new Store { DataDir = dir, Log = log };
        s.Systems = s.ReadFile("systems.json") as JsonObject ?? new JsonObject();
        s.Users = Rows(s.ReadFile("users.json"));
        var roles = s.ReadFile("roles.json") as JsonObject ?? new JsonObject();
        s.Roles = Rows(roles["RollList"]);
        s.RolePrograms = Rows(roles["RollPgList"]);
        s.Options = Rows(s.ReadFile("options.json"));
        s.Languages = Rows(s.ReadFile("languages.json"));
        s.Labels = Rows(s.ReadFile("labels.json"));
        s.Messages = Rows(s.ReadFile("messages.json"));
        s.Folders = Rows(s.ReadFile("folders.json"));
        var files = Path.Combine(dir, "files");
        if (Directory.Exists(files))
        {
            foreach (var f in Directory.GetFiles(files))
                s.Contents[Path.GetFileNameWithoutExtension(f)] = File.ReadAllBytes(f);
        }
        log.LogInformation("data {Dir}: {Users} users, {Roles} roles, {Options} options, {Labels} labels, {Messages} messages",
            dir, s.Users.Count, s.Roles.Count, s.Options.Count, s.Labels.Count, s.Messages.Count);
        return s;
    }

    /// <summary>A seed file parsed, or null when it does not exist.</summary>
    public JsonNode ReadFile(string name)
    {
        var path = Path.Combine(DataDir, name);
        if (!File.Exists(path))
        {
            Log.LogWarning("seed file {Path} missing: starting empty", path);
            return null;
        }
        return JsonNode.Parse(File.ReadAllText(path));
    }

    public static List<JsonObject> Rows(JsonNode node) =>
        node is JsonArray a ? a.OfType<JsonObject>().ToList() : new List<JsonObject>();

    /// <summary>A cell as a string ("" when absent).</summary>
    public static string Cell(JsonObject row, string column) => Request.Text(row?[column]) ?? "";

    /// <summary>The requested language when the server knows it, else JPN.</summary>
    public string Lang(string requested) =>
        Languages.Any(l => Cell(l, "KUBUN_VALUE") == requested) ? requested : DefaultLanguage;

    /// <summary>Text of a row in a language; the JPN text when that language has none.</summary>
    static string Localized(JsonObject row, string lang)
    {
        var text = Cell(row, lang);
        return text != "" ? text : Cell(row, DefaultLanguage);
    }

    /// <summary>The labels table for a language: LABEL_ID, LABEL_TEXT.</summary>
    public JsonArray LabelTable(string language)
    {
        var lang = Lang(language);
        var table = new JsonArray();
        foreach (var row in Labels)
            table.Add(new JsonObject { ["LABEL_ID"] = Cell(row, "LABEL_ID"), ["LABEL_TEXT"] = Localized(row, lang) });
        return table;
    }

    /// <summary>The messages table for a language: MESSAGE_ID, MESSAGE.</summary>
    public JsonArray MessageTable(string language)
    {
        var lang = Lang(language);
        var table = new JsonArray();
        foreach (var row in Messages)
            table.Add(new JsonObject { ["MESSAGE_ID"] = Cell(row, "MESSAGE_ID"), ["MESSAGE"] = Localized(row, lang) });
        return table;
    }

    /// <summary>An option switch's value ("" when the option is not defined).</summary>
    public string Option(string name) =>
        Cell(Options.FirstOrDefault(o => Cell(o, "OPTION_NAME") == name), "OPTION_VALUE");

    /// <summary>A user by USER_ID or LOGIN_ID (retired users included), or null.</summary>
    public JsonObject FindUser(string id)
    {
        if (string.IsNullOrEmpty(id)) return null;
        return Users.FirstOrDefault(u => Cell(u, "USER_ID") == id)
            ?? Users.FirstOrDefault(u => Cell(u, "LOGIN_ID") == id);
    }

    /// <summary>A user's name (USER_NAME, else USER_NM), "" for an unknown user.</summary>
    public string UserName(string id)
    {
        var user = FindUser(id);
        var name = Cell(user, "USER_NAME");
        return name != "" ? name : Cell(user, "USER_NM");
    }

    /// <summary>A record of the records table that is not deleted, or null.</summary>
    public JsonObject Record(string id) =>
        Table("records").FirstOrDefault(r => Cell(r, "RECORD_ID") == id && Cell(r, "DEL_FLG") != "1");

    /// <summary>A member of systems.json, copied so it can go into an answer.</summary>
    public JsonNode System(string key) => Systems[key]?.DeepClone();
}
