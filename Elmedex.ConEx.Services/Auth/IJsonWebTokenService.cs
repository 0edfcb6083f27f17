/*
 * Contract for validating a JSON Web Token, listing its claims and decoding it.
 */
using Elmedex.ConEx.Domain.Authentication;
using System.Collections.Generic;

namespace Elmedex.ConEx.Services.Auth
{
    public interface IJsonWebTokenService
    {
        bool IsTokenValid(string token);

        List<KeyValuePair<string, string>> GetClaims(string token);

        BaseJsonWebToken Decode(string token);
    }
}
