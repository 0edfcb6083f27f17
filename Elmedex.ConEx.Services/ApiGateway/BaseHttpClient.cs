/*
 * Gives HTTP clients a shared JSON deserialization step. Any Newtonsoft.Json parse failure is
 * turned into the subclass's own exception type, with the raw response text passed along as
 * context.
 */
using System;
using System.Net;
using Newtonsoft.Json;

namespace Elmedex.ConEx.Services.ApiGateway
{
    public abstract class BaseHttpClient
    {
        protected abstract Exception GetException(
            string value,
            Exception innerException = null,
            HttpStatusCode httpStatusCode = default(HttpStatusCode));

        protected virtual T Deserialize<T>(string value)
        {
            Exception exception;

            try
            {
                return JsonConvert.DeserializeObject<T>(value);
            }
            catch (Exception e)
            {
                exception = e;
            }

            // The exception is captured in the catch and thrown afterwards, so GetException gets
            // both the raw text and the original error as its inner exception.
            throw GetException(value, exception);
        }
    }
}
