/*
 * Keeps a string key-value map for one service id in the platform secure store, through
 * Xamarin.Essentials. The store holds a JSON list of accounts under the service id. The
 * constructor loads the last account in that list, or creates and saves a new one with a random
 * username. GetValue, SetValue and RemoveValue then work on that one account's Properties. Each
 * change writes the whole list back, replacing the stored account that has the same username.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Elmedex.ConEx.Domain.Exceptions;
using Newtonsoft.Json;
using EssentialsSecureStorage = Xamarin.Essentials.SecureStorage;

namespace Elmedex.ConEx.Services.Auth
{
    public class SecureStorage : ISecureStorage
    {
        private readonly object _lock = new object();

        private readonly string _id;
        /// <summary>
        /// Set once in Init; the value methods do nothing while it is null.
        /// </summary>
        private Account _account;

        public SecureStorage(string id)
        {
            _id = id;
            // Blocks the constructor until the account is loaded or created, so the value methods
            // can see it from their first call.
            Init().Wait();
        }

        private async Task Init()
        {
            var accounts = await FindAccountsForServiceAsync(_id);
            _account = accounts.LastOrDefault();

            if (_account == null && _account == null)
            {
                _account = new Account
                {
                    Username = Guid.NewGuid().ToString(),
                    Properties = new Dictionary<string, string>()
                };

                await SaveAsync(_account, _id);
            }
        }

        public string GetValue(string key)
        {
            lock (_lock)
            {
                if (_account != null)
                {
                    // A missing key leaves value null, and that null is returned.
                    _account.Properties.TryGetValue(key, out string value);

                    return value;
                }

                return null;
            }
        }

        public void RemoveValue(string key)
        {
            lock (_lock)
            {
                if (_account != null)
                {
                    // Saves only when the key was present, so removing an absent key writes
                    // nothing.
                    if (_account.Properties.ContainsKey(key))
                    {
                        _account.Properties.Remove(key);

                        SaveAsync(_account, _id).Wait();
                    }
                }
            }
        }

        public void SetValue(string key, string value)
        {
            lock (_lock)
            {
                if (_account != null)
                {
                    _account.Properties[key] = value;

                    SaveAsync(_account, _id).Wait();
                }
            }
        }

        public async Task<List<Account>> FindAccountsForServiceAsync(string serviceId)
        {
            // A service id that was never written gives null, which is treated as an empty list.
            var accountsValue = await EssentialsSecureStorage.GetAsync(serviceId);

            if (accountsValue != null)
            {
                return JsonConvert.DeserializeObject<List<Account>>(accountsValue);
            }
            else
            {
                return new List<Account>();
            }
        }

        /// <summary>
        /// Rereads the stored list, drops any account with this username and appends the given one.
        /// The saved account therefore moves to the end, where Init's LastOrDefault picks it up.
        /// </summary>
        public async Task SaveAsync(Account account, string serviceId)
        {
            var accounts = await FindAccountsForServiceAsync(serviceId);
            accounts.RemoveAll(a => a.Username == account.Username);
            accounts.Add(account);
            var accountsValue = JsonConvert.SerializeObject(accounts);
            await EssentialsSecureStorage.SetAsync(serviceId, accountsValue);
        }
    }
}
