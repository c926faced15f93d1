using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Network
{
    /// <summary>
    /// Client of the vendor's account server. Each call posts a form and is true only on a 2xx
    /// answer; any other answer, or a server that can't be reached, is false.
    /// </summary>
    public class RestClient
    {
        private readonly HttpClient httpClient;

        public RestClient(string serverUrl)
        {
            httpClient = new HttpClient { BaseAddress = new Uri(serverUrl), Timeout = TimeSpan.FromSeconds(15) };
        }

        /// <summary>
        /// Asks the server to mail a verification code to the address.
        /// </summary>
        public Task<bool> GetVerifyCodeAsync(string email)
        {
            return PostAsync("api/user/sendCode", new Dictionary<string, string>
            {
                { "email", email }
            });
        }

        public Task<bool> RegisterUserAsync(string username, string password, string email, string code)
        {
            return PostAsync("api/user/register", new Dictionary<string, string>
            {
                { "username", username },
                { "password", password },
                { "email", email },
                { "code", code }
            });
        }

        private async Task<bool> PostAsync(string path, Dictionary<string, string> fields)
        {
            try
            {
                using (HttpResponseMessage response = await httpClient.PostAsync(path, new FormUrlEncodedContent(fields)))
                {
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception)
            {
                // No answer (refused, timed out, no name) counts as a failed request.
                return false;
            }
        }
    }
}
