// Stands in for the cloud's databases: accounts, paired purifiers with their shadows and history,
// schedules, agreements, registrations and notification subscriptions, kept in memory and, when a
// state file is given, saved to it as JSON after every change. Releases, content entries, places
// and product records are read from that file as an operator wrote them. A state file that does not
// exist yet starts as a copy of the operator's data shipped beside the program (cloud-state.json),
// which is never written.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace CloudServer;

public sealed class Account
{
    public string UserName, PasswordHash, Salt, PartyId, Email, FirstName, LastName;
    public JsonObject Contact = new();
}

public sealed class Sample
{
    public long T;
    public int Mode, Speed, Dust;
    public bool Connected;
}

public sealed class ThingRec
{
    public string ThingId, ThingType, ProofToken;
    public long Paired, Accounted;
    public List<string> Users = new();
    public JsonObject ThingInfo = new();
    public Dictionary<string, JsonObject> UserInfo = new();
    public Dictionary<string, string> Attributes = new();
    public JsonObject Shadow = new();
    public JsonObject Schedules;
    public List<Sample> History = new();
    /// <summary>Running seconds each filter has had since it was put in (the prefilter: since it was cleaned).</summary>
    public Dictionary<string, long> Wear = new();
}

public sealed class State
{
    public Dictionary<string, Account> Accounts = new();
    public Dictionary<string, ThingRec> Things = new();
    public Dictionary<string, string> RefreshTokens = new();
    public Dictionary<string, JsonObject> Registrations = new();
    public List<JsonObject> Agreements = new();
    public List<JsonObject> NotificationSubscriptions = new();
    public List<JsonObject> Releases = new();
    public List<JsonObject> Content = new();
    public List<JsonObject> Places = new();
    public Dictionary<string, JsonObject> Products = new();
    public string SigningKey;
}

public sealed class Store
{
    static readonly JsonSerializerOptions Options = new() { IncludeFields = true, WriteIndented = true };
    readonly string _file;

    public State S { get; }

    public Store(string file, string seed = null)
    {
        _file = file;
        var from = file != null && File.Exists(file) ? file : seed != null && File.Exists(seed) ? seed : null;
        S = from != null ? JsonSerializer.Deserialize<State>(File.ReadAllText(from), Options) : new State();
        if (file != null) Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
    }

    /// <summary>Runs a change under the store's lock and saves the state afterwards.</summary>
    public T Change<T>(Func<State, T> change)
    {
        lock (this)
        {
            var result = change(S);
            if (_file != null) File.WriteAllText(_file, JsonSerializer.Serialize(S, Options));
            return result;
        }
    }

    public T Read<T>(Func<State, T> read)
    {
        lock (this) return read(S);
    }

    public Account AccountByParty(string partyId) =>
        partyId == null ? null : Read(s => s.Accounts.Values.FirstOrDefault(a => a.PartyId == partyId));

    public static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

    /// <summary>Releases (firmware or app) of a thing type for a hardware version and cohort, newest
    /// first: a release naming no hardware version or cohort is for all of them.</summary>
    public static IEnumerable<JsonObject> Releases(State s, string type, string hw, string cohort) => s.Releases
        .Where(x => (string)x["thingType"] == type && ((string)x["hardwareVersion"] is null || string.Equals((string)x["hardwareVersion"], hw, StringComparison.OrdinalIgnoreCase))
                    && ((string)x["cohort"] is null || cohort == null || (string)x["cohort"] == cohort))
        .OrderByDescending(x => (long?)x["firmwareReleaseDate"] ?? 0);
}
