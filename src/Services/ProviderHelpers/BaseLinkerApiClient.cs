/*
 * Every BaseLinker call goes through one method. It waits for its turn, posts the form and returns
 * either the parsed JSON answer or an error text. The generic overload takes one field of a
 * successful answer and converts it. The pacing state is static, so every instance in the process
 * shares one clock.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GALBEVIA.Integrations.BaseLinker.Services.ProviderHelpers
{
    /// <summary>
    /// Calls the BaseLinker API: POST to ConfigCommon.BaseUrl with the token in X-BLToken and the
    /// form fields method and parameters, at most ConfigCommon.GetAmountOfPing calls a second.
    /// </summary>
    public class BaseLinkerApiClient
    {
        /// <summary>
        /// Guards _lastCall so concurrent callers take turns; a caller sleeps while holding it, so
        /// the others queue behind it.
        /// </summary>
        private static readonly object _lock = new object();
        private static DateTime _lastCall = DateTime.MinValue;

        /// <summary>The answer's JSON, or null with the error text set.</summary>
        public JObject Call(string method, object parameters, out string error)
        {
            error = null;
            try
            {
                WaitForTurn();
                string answer;
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers.Add("X-BLToken", ConfigCommon.Token ?? string.Empty);
                    // Null members are left out of the parameters JSON, so an optional argument
                    // that is null is not sent at all; with no parameters an empty object is sent.
                    var form = new NameValueCollection
                    {
                        { "method", method },
                        { "parameters", JsonConvert.SerializeObject(parameters ?? new object(), new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }) }
                    };
                    answer = Encoding.UTF8.GetString(client.UploadValues(ConfigCommon.BaseUrl, "POST", form));
                }
                var json = JObject.Parse(answer);
                // An answer whose status is not SUCCESS becomes an error built from error_code and
                // error_message; network and parse exceptions become the same kind of text instead
                // of escaping.
                if ((string)json["status"] == "SUCCESS")
                    return json;
                error = $"BaseLinker ({method}): {json["error_code"]} {json["error_message"]}";
            }
            catch (Exception ex)
            {
                error = $"BaseLinker ({method}): {ex.Message}";
            }
            return null;
        }

        public T Call<T>(string method, object parameters, string field, out string error) where T : class
        {
            var json = Call(method, parameters, out error);
            return json?[field]?.ToObject<T>();
        }

        private static void WaitForTurn()
        {
            lock (_lock)
            {
                if (ConfigCommon.GetAmountOfPing > 0)
                {
                    // Example: with 10 calls a second allowed, the next call may start 100 ms
                    // after the last one; a value of 0 or less turns pacing off.
                    var next = _lastCall.AddMilliseconds(1000.0 / ConfigCommon.GetAmountOfPing);
                    var wait = next - DateTime.Now;
                    if (wait > TimeSpan.Zero)
                        Thread.Sleep(wait);
                }
                // Set when the call is let through, before the request, so the gap is measured
                // between the starts of calls.
                _lastCall = DateTime.Now;
            }
        }
    }
}
