/*
 * Abstract read-only view of an already-encoded JSON Web Token: subclasses supply the encoded
 * parts, header fields and registered claims, and the base adds an expiry check and a list for
 * extra claims.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;

namespace Elmedex.ConEx.Domain.Authentication
{
    /// <summary>
    /// Base class to represent a JSON Web Token. This representation expect the JSON Web Token to already be properly encoded.
    /// https://jwt.io
    /// </summary>
    public abstract class BaseJsonWebToken
    {
        public abstract string EncodedHeader { get; }
        public abstract string EncodedPayload { get; }
        public abstract string EncodedSignature { get; }
        public abstract string EncodedToken { get; }

        public abstract string Alg { get; }
        public abstract string Cty { get; }
        public abstract string Enc { get; }
        public abstract string Kit { get; }
        public abstract string Typ { get; }

        public abstract string Actor { get; }
        public abstract IEnumerable<string> Audiences { get; }
        public abstract string Id { get; }
        public abstract DateTime IssuedAt { get; }
        public abstract string Issuer { get; }
        public abstract string Subject { get; }
        public abstract DateTime Exp { get; }

        /// <summary>
        /// Compares Exp against the current UTC time without looking at Kind, so Exp must be UTC;
        /// the token counts as invalid from the exact expiry instant. No signature is checked.
        /// </summary>
        public bool IsValid => DateTime.UtcNow < Exp;

        /// <summary>
        /// Starts empty, and the private setter means entries can be added only through the list
        /// itself.
        /// </summary>
        public List<KeyValuePair<string, string>> Claims { get; private set; } = new List<KeyValuePair<string, string>>();
    }
}
