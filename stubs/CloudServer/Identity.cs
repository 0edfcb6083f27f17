// Stands in for the OpenID Connect sign-in service: discovery document, key set, sign-in and
// create-account pages (HTML forms), token endpoint (authorization code with PKCE, refresh token),
// user info and logout, each redirecting back to the redirect URI the app gives. Tokens are JWTs
// signed RS256 with a key this server makes at start (or reloads from its state file).
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace CloudServer;

public sealed class Identity
{
    readonly Store _store;
    readonly RSA _key = RSA.Create(2048);
    readonly Dictionary<string, (string PartyId, string ClientId, string RedirectUri, string Challenge, string Nonce, long Exp)> _codes = new();

    public string KeyId { get; }

    public Identity(Store store)
    {
        _store = store;
        var pem = store.Read(s => s.SigningKey);
        if (pem != null) _key.ImportFromPem(pem);
        else store.Change(s => s.SigningKey = _key.ExportPkcs8PrivateKeyPem());
        KeyId = B64(SHA256.HashData(_key.ExportRSAPublicKey()))[..16];
    }

    public static string B64(byte[] b) => Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    static byte[] Unb64(string s)
    {
        s = s.Replace('-', '+').Replace('_', '/');
        return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
    }

    public string Sign(JsonObject claims, TimeSpan life)
    {
        var now = Store.Now();
        claims["iat"] = now;
        claims["exp"] = now + (long)life.TotalSeconds;
        var head = B64(Encoding.UTF8.GetBytes(new JsonObject { ["alg"] = "RS256", ["typ"] = "JWT", ["kid"] = KeyId }.ToJsonString()));
        var body = B64(Encoding.UTF8.GetBytes(claims.ToJsonString()));
        var sig = _key.SignData(Encoding.ASCII.GetBytes(head + "." + body), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        return head + "." + body + "." + B64(sig);
    }

    /// <summary>The claims of a token this server signed and that has not expired, else null.</summary>
    public JsonObject Verify(string jwt)
    {
        try
        {
            var p = jwt.Split('.');
            if (p.Length != 3 || !_key.VerifyData(Encoding.ASCII.GetBytes(p[0] + "." + p[1]), Unb64(p[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)) return null;
            var claims = JsonNode.Parse(Unb64(p[1])).AsObject();
            return (long)claims["exp"] > Store.Now() ? claims : null;
        }
        catch (Exception) { return null; }
    }

    /// <summary>The account behind a request: a bearer access token, or a session token of the
    /// temporary credentials this server handed out (SigV4-signed calls carry it in a header or query).</summary>
    public Account UserOf(HttpContext ctx)
    {
        var auth = ctx.Request.Headers.Authorization.ToString();
        var token = auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth[7..].Trim() : null;
        // Only the session token is checked here; the SigV4 signature and access key are not,
        // whereas AWS rejects a request whose signature does not match the secret key of its
        // credentials.
        token ??= ctx.Request.Headers["X-Amz-Security-Token"].FirstOrDefault() ?? ctx.Request.Query["X-Amz-Security-Token"].FirstOrDefault();
        var claims = token == null ? null : Verify(token);
        return _store.AccountByParty((string)claims?["partyId"]);
    }

    static string Hash(string password, string salt) =>
        Convert.ToHexString(Rfc2898DeriveBytes.Pbkdf2(password ?? "", Convert.FromHexString(salt), 10000, HashAlgorithmName.SHA256, 32));

    JsonObject UserClaims(Account a) => new()
    {
        ["sub"] = a.PartyId, ["partyId"] = a.PartyId, ["email"] = a.Email, ["displayUsername"] = a.UserName,
        ["preferred_username"] = a.UserName, ["given_name"] = a.FirstName, ["family_name"] = a.LastName,
    };

    public void Map(WebApplication app)
    {
        string Issuer(HttpContext c) => "https://" + c.Request.Host;

        app.MapGet("/.well-known/openid-configuration", (HttpContext c) => Results.Json(new JsonObject
        {
            ["issuer"] = Issuer(c),
            ["authorization_endpoint"] = Issuer(c) + "/authorize",
            ["token_endpoint"] = Issuer(c) + "/token",
            ["userinfo_endpoint"] = Issuer(c) + "/userinfo",
            ["end_session_endpoint"] = Issuer(c) + "/logout",
            ["jwks_uri"] = Issuer(c) + "/jwks",
            ["response_types_supported"] = new JsonArray("code"),
            ["code_challenge_methods_supported"] = new JsonArray("S256", "plain"),
            ["token_endpoint_auth_methods_supported"] = new JsonArray("none", "client_secret_post"),
        }));

        app.MapGet("/jwks", () =>
        {
            var p = _key.ExportParameters(false);
            return Results.Json(new JsonObject
            {
                ["keys"] = new JsonArray(new JsonObject { ["kty"] = "RSA", ["use"] = "sig", ["alg"] = "RS256", ["kid"] = KeyId, ["n"] = B64(p.Modulus), ["e"] = B64(p.Exponent) })
            });
        });

        app.MapGet("/authorize", (HttpContext c) => Page(SignInForm(c.Request.Query.ToDictionary(q => q.Key, q => q.Value.ToString()), null)));
        app.MapPost("/authorize", async (HttpContext c) =>
        {
            var f = (await c.Request.ReadFormAsync()).ToDictionary(x => x.Key, x => x.Value.ToString());
            var user = f.GetValueOrDefault("username")?.Trim().ToLowerInvariant() ?? "";
            var account = _store.Read(s => s.Accounts.GetValueOrDefault(user));
            if (account == null || Hash(f.GetValueOrDefault("password"), account.Salt) != account.PasswordHash)
                return Page(SignInForm(f, "The user name or password is not right."));
            // Any redirect_uri is taken as given, since this stub keeps no list of clients; an
            // OpenID Connect server sends the code only to a redirect URI registered in advance
            // for that client.
            var redirect = f.GetValueOrDefault("redirect_uri");
            if (string.IsNullOrEmpty(redirect)) return Results.BadRequest("redirect_uri is missing");
            var code = B64(RandomNumberGenerator.GetBytes(24));
            lock (_codes) _codes[code] = (account.PartyId, f.GetValueOrDefault("client_id"), redirect, f.GetValueOrDefault("code_challenge"), f.GetValueOrDefault("nonce"), Store.Now() + 300);
            var query = "code=" + Uri.EscapeDataString(code) + (f.TryGetValue("state", out var st) ? "&state=" + Uri.EscapeDataString(st) : "");
            return Results.Redirect(redirect + (redirect.Contains('?') ? "&" : "?") + query);
        });

        app.MapPost("/token", async (HttpContext c) =>
        {
            var f = (await c.Request.ReadFormAsync()).ToDictionary(x => x.Key, x => x.Value.ToString());
            // The discovery document lists client_secret_post, yet no client_secret is read here,
            // so every client passes as public; a server offering that method rejects a
            // confidential client whose secret is wrong or missing.
            string partyId, clientId = f.GetValueOrDefault("client_id"), nonce = null;
            if (f.GetValueOrDefault("grant_type") == "authorization_code")
            {
                (string PartyId, string ClientId, string RedirectUri, string Challenge, string Nonce, long Exp) grant;
                lock (_codes) { if (!_codes.Remove(f.GetValueOrDefault("code") ?? "", out grant)) return TokenError("invalid_grant"); }
                var verifier = f.GetValueOrDefault("code_verifier");
                // A challenge passes if it equals either the S256 hash or the plain verifier,
                // whatever code_challenge_method was sent, and nothing is checked when sign-in
                // sent no challenge; under RFC 7636 the server applies only the method named at
                // sign-in.
                var pkceOk = string.IsNullOrEmpty(grant.Challenge) || grant.Challenge == B64(SHA256.HashData(Encoding.ASCII.GetBytes(verifier ?? ""))) || grant.Challenge == verifier;
                if (grant.Exp < Store.Now() || !pkceOk || grant.RedirectUri != f.GetValueOrDefault("redirect_uri")) return TokenError("invalid_grant");
                (partyId, clientId, nonce) = (grant.PartyId, grant.ClientId ?? clientId, grant.Nonce);
            }
            else if (f.GetValueOrDefault("grant_type") == "refresh_token")
            {
                var old = f.GetValueOrDefault("refresh_token") ?? "";
                partyId = _store.Change(s => s.RefreshTokens.Remove(old, out var p) ? p : null);
                if (partyId == null) return TokenError("invalid_grant");
            }
            else return TokenError("unsupported_grant_type");
            var account = _store.AccountByParty(partyId);
            if (account == null) return TokenError("invalid_grant");
            var refresh = B64(RandomNumberGenerator.GetBytes(32));
            _store.Change(s => s.RefreshTokens[refresh] = partyId);
            var id = UserClaims(account);
            id["iss"] = Issuer(c); id["aud"] = clientId; id["auth_time"] = Store.Now();
            if (nonce != null) id["nonce"] = nonce;
            var access = new JsonObject { ["iss"] = Issuer(c), ["sub"] = partyId, ["partyId"] = partyId, ["client_id"] = clientId, ["email"] = account.Email, ["scope"] = "openid profile email offline_access" };
            return Results.Json(new JsonObject
            {
                ["access_token"] = Sign(access, TimeSpan.FromHours(1)), ["id_token"] = Sign(id, TimeSpan.FromHours(1)),
                ["refresh_token"] = refresh, ["token_type"] = "Bearer", ["expires_in"] = 3600, ["scope"] = access["scope"]?.ToString(),
            });
        });

        app.MapMethods("/userinfo", new[] { "GET", "POST" }, (HttpContext c) =>
            UserOf(c) is { } a ? Results.Json(UserClaims(a)) : Results.Json(new JsonObject { ["error"] = "invalid_token" }, statusCode: 401));

        app.MapGet("/logout", (HttpContext c) =>
        {
            // Any target is followed and no id_token_hint is read; under OpenID Connect
            // RP-Initiated Logout a post_logout_redirect_uri must have been registered for the
            // client.
            var back = c.Request.Query["post_logout_redirect_uri"].FirstOrDefault() ?? c.Request.Query["redirect_uri"].FirstOrDefault();
            return back != null ? Results.Redirect(back) : Page("<p>You are signed out.</p>");
        });

        app.MapGet("/register", (HttpContext c) => Page(RegisterForm(c.Request.Query.ToDictionary(q => q.Key, q => q.Value.ToString()), null)));
        app.MapPost("/register", async (HttpContext c) =>
        {
            var f = (await c.Request.ReadFormAsync()).ToDictionary(x => x.Key, x => x.Value.ToString());
            var user = f.GetValueOrDefault("username")?.Trim() ?? "";
            if (user.Length == 0 || string.IsNullOrEmpty(f.GetValueOrDefault("password"))) return Page(RegisterForm(f, "A user name and a password are needed."));
            if (Register(user, f["password"], f.GetValueOrDefault("email"), f.GetValueOrDefault("firstName"), f.GetValueOrDefault("lastName")) == null)
                return Page(RegisterForm(f, "That user name is taken."));
            if (f.GetValueOrDefault("return_to") is { } to && to.StartsWith("/authorize")) return Results.Redirect(to);
            var back = f.GetValueOrDefault("redirect_uri");
            return string.IsNullOrEmpty(back) ? Page("<p>Your account is made. Sign in from the app.</p>") : Results.Redirect(back);
        });
    }

    /// <summary>Makes an account; null when the user name is taken.</summary>
    public Account Register(string user, string password, string email, string firstName = null, string lastName = null)
    {
        var salt = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
        var account = new Account
        {
            UserName = user, Salt = salt, PasswordHash = Hash(password, salt), PartyId = Guid.NewGuid().ToString("N")[..12],
            Email = email is { Length: > 0 } ? email : user, FirstName = firstName, LastName = lastName,
        };
        return _store.Change(s => s.Accounts.TryAdd(user.ToLowerInvariant(), account)) ? account : null;
    }

    static IResult TokenError(string error) => Results.Json(new JsonObject { ["error"] = error }, statusCode: 400);

    static IResult Page(string body) =>
        Results.Content("<!DOCTYPE html><html><head><meta name=\"viewport\" content=\"width=device-width\"><title>Sign in</title></head><body>" + body + "</body></html>", "text/html; charset=utf-8");

    static string Hidden(IDictionary<string, string> f, params string[] skip) =>
        string.Concat(f.Where(x => !skip.Contains(x.Key)).Select(x => $"<input type=\"hidden\" name=\"{WebUtility.HtmlEncode(x.Key)}\" value=\"{WebUtility.HtmlEncode(x.Value)}\">"));

    static string Error(string e) => e == null ? "" : $"<p class=\"error\">{WebUtility.HtmlEncode(e)}</p>";

    static string SignInForm(IDictionary<string, string> f, string error) =>
        $"<h1>Sign in</h1>{Error(error)}<form method=\"post\" action=\"/authorize\">{Hidden(f, "username", "password")}" +
        "<label>User name <input name=\"username\" autocomplete=\"username\"></label><br><label>Password <input name=\"password\" type=\"password\"></label><br>" +
        "<button type=\"submit\">Sign in</button></form>" +
        $"<p><a href=\"/register?return_to={Uri.EscapeDataString("/authorize" + QueryString.Create(f.Where(x => x.Key is not ("username" or "password"))))}\">Create an account</a></p>";

    static string RegisterForm(IDictionary<string, string> f, string error) =>
        $"<h1>Create an account</h1>{Error(error)}<form method=\"post\" action=\"/register\">{Hidden(f, "username", "password", "email", "firstName", "lastName")}" +
        "<label>User name <input name=\"username\"></label><br><label>Password <input name=\"password\" type=\"password\"></label><br>" +
        "<label>E-mail <input name=\"email\" type=\"email\"></label><br><label>First name <input name=\"firstName\"></label><br><label>Last name <input name=\"lastName\"></label><br>" +
        "<button type=\"submit\">Create account</button></form>";
}
