/*
 * Parses JSON Web Tokens with JsonWebTokenHandler and exposes their contents to shared code. Each
 * public method parses the token again and swallows any parse error, returning a fallback of
 * false, an empty list or null. JsonWebToken wraps the library's token behind the app's
 * BaseJsonWebToken: it forwards header and payload properties to the wrapped token and copies its
 * claims into the inherited Claims list.
 */
using Elmedex.ConEx.Domain.Authentication;
using Elmedex.ConEx.Services.Auth;
using Microsoft.IdentityModel.JsonWebTokens;
using System;
using System.Collections.Generic;
using System.Security.Claims;

namespace Elmedex.ConEx.Services.Droid.Auth
{
    public class JsonWebTokenService : IJsonWebTokenService
    {
        /// <summary>
        /// All calls on this service share one handler instance.
        /// </summary>
        readonly JsonWebTokenHandler _tokenHandler = new JsonWebTokenHandler();

        public bool IsTokenValid(string token)
        {
            bool result = false;

            try
            {
                var jwt = _tokenHandler.ReadJsonWebToken(token);

                // Only expiry is checked, against the current UTC time; a token whose ValidTo
                // equals now counts as invalid, and a token that fails to parse leaves result
                // false.
                result = DateTime.UtcNow < jwt.ValidTo;
            }
            catch (Exception)
            {
            }

            return result;
        }

        public List<KeyValuePair<string, string>> GetClaims(string token)
        {
            var result = new List<KeyValuePair<string, string>>();

            try
            {
                var jwt = _tokenHandler.ReadJsonWebToken(token);

                // Each claim becomes a type/value pair, in token order; repeated claim types
                // produce separate entries.
                foreach (Claim claim in jwt.Claims)
                {
                    result.Add(new KeyValuePair<string, string>(claim.Type, claim.Value));
                }
            }
            catch (Exception)
            {
            }

            return result;
        }

        public BaseJsonWebToken Decode(string token)
        {
            JsonWebToken result = null;

            try
            {
                var jwt = _tokenHandler.ReadJsonWebToken(token);
                // When parsing fails, result stays null, so callers must check it before use.
                result = new JsonWebToken(jwt);
            }
            catch (Exception)
            {
            }

            return result;
        }
    }

    public class JsonWebToken : BaseJsonWebToken
    {
        /// <summary>
        /// The wrapped library token; every override below reads from it.
        /// </summary>
        readonly Microsoft.IdentityModel.JsonWebTokens.JsonWebToken _jwt;

        public override string EncodedHeader => _jwt.EncodedHeader;

        public override string EncodedPayload => _jwt.EncodedPayload;

        public override string EncodedSignature => _jwt.EncodedSignature;

        public override string EncodedToken => _jwt.EncodedToken;

        public override string Alg => _jwt.Alg;

        public override string Cty => _jwt.Cty;

        public override string Enc => _jwt.Enc;

        /// <summary>
        /// The base member Kit is backed by the library's Kid header value.
        /// </summary>
        public override string Kit => _jwt.Kid;

        public override string Typ => _jwt.Typ;

        public override string Actor => _jwt.Actor;

        public override IEnumerable<string> Audiences => _jwt.Audiences;

        public override string Id => _jwt.Id;

        public override DateTime IssuedAt => _jwt.IssuedAt;

        public override string Issuer => _jwt.Issuer;

        public override string Subject => _jwt.Subject;

        /// <summary>
        /// Exp returns ValidTo, the same value that IsTokenValid compares with the current time.
        /// </summary>
        public override DateTime Exp => _jwt.ValidTo;

        public JsonWebToken(Microsoft.IdentityModel.JsonWebTokens.JsonWebToken jwt)
        {
            // A null token is rejected here, so the forwarding properties never read a null token.
            _jwt = jwt ?? throw new ArgumentNullException(nameof(jwt));

            // Claims are copied once, at construction, in the same type/value form that GetClaims
            // returns.
            foreach (Claim claim in _jwt.Claims)
            {
                Claims.Add(new KeyValuePair<string, string>(claim.Type, claim.Value));
            }
        }
    }
}
