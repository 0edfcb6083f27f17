/*
 * Holds one account's username, string key/value properties and cookie container.
 */
using System.Collections.Generic;
using System.Net;

public class Account
{
    public virtual string Username { get; set; }
    public virtual Dictionary<string, string> Properties { get; set; }
    public virtual CookieContainer Cookies { get; set; }
}
