/*
 * Two exceptions for gateway call failures. ApiGatewayException adds the HTTP status, a status
 * string, a numeric code and a description; DurablesApiGatewayException adds only the HTTP status.
 * These are set after construction and otherwise stay at their defaults, with HttpStatusCode at 0.
 */
using System;
using System.Net;

namespace Elmedex.ConEx.Domain.ApiGateway
{
    public class ApiGatewayException : Exception
    {
        public ApiGatewayException(string errorMessage, Exception innerException)
			: base (errorMessage, innerException)
		{		
		}

        public HttpStatusCode HttpStatusCode { get; set; }
        public string Status { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
    }

    public class DurablesApiGatewayException : Exception
    {
        public DurablesApiGatewayException(string errorMessage, Exception innerException)
            : base(errorMessage, innerException)
        {
        }

        public HttpStatusCode HttpStatusCode { get; set; }
    }
}
