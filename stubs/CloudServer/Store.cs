// Stands in for the cloud's databases: accounts, paired purifiers with their shadows and history,
// schedules, agreements, registrations and notification subscriptions, kept in memory and, when a
// state file is given, saved to it as JSON after every change. Releases, content entries, places
// and product records are read from that file as an operator wrote them (none by default).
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
    public long Paired;
    public List<string> Users = new();
    public JsonObject ThingInfo = new();
    public Dictionary<string, JsonObject> UserInfo = new();
    public Dictionary<string, string> Attributes = new();
    public JsonObject Shadow = new();
    public JsonObject Schedules;
    public List<Sample> History = new();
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

    public Store(string file)
    {
        _file = file;
        S = file != null && File.Exists(file) ? JsonSerializer.Deserialize<State>(File.ReadAllText(file), Options) : new State();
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
}
