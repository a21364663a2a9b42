/*
 * Wraps HttpClient so tests read each response body as a string and fail with the path, status and
 * body when the site answers with an error. Tests run one at a time because they all share one
 * running site and its data. MailTo searches text files in the MAIL_DIR folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MvcApplication4.Tests
{
    // A visitor of the running site (bash run.sh test starts it): one cookie jar, redirects followed.
    public class Site
    {
        /// <summary>
        /// SITE_URL overrides the address and needs a trailing slash, since tests append paths such
        /// as images/ directly to it.
        /// </summary>
        public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
        public static readonly string MailDir = Environment.GetEnvironmentVariable("MAIL_DIR");
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Url) };

        public static string NewName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public string Get(string path)
        {
            return Read(client.GetAsync(path).Result);
        }

        /// <summary>
        /// Fields alternate name and value, for example "team.Id", "7"; an odd count makes fields[i
        /// + 1] throw.
        /// </summary>
        public string Post(string path, params string[] fields)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < fields.Length; i += 2)
                pairs.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return Read(client.PostAsync(path, new FormUrlEncodedContent(pairs)).Result);
        }

        public string Upload(string path, string field, string fileName, byte[] file, params string[] fields)
        {
            var content = new MultipartFormDataContent();
            content.Add(new ByteArrayContent(file), field, fileName);
            for (int i = 0; i < fields.Length; i += 2)
                content.Add(new StringContent(fields[i + 1]), fields[i]);
            return Read(client.PostAsync(path, content).Result);
        }

        public string LastPath { get; private set; }

        private string Read(HttpResponseMessage response)
        {
            // LastPath comes from the request behind the response, which after followed redirects
            // is the final one, and it is set before the status check.
            LastPath = response.RequestMessage.RequestUri.AbsolutePath;
            string body = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, LastPath + " answered " + (int)response.StatusCode + ": " + body);
            return body;
        }

        public static string MailTo(string address)
        {
            // Returns the text of the last file, in the order GetFiles lists them, that contains
            // the address, or null if none does.
            return Directory.GetFiles(MailDir).Select(File.ReadAllText).LastOrDefault(m => m.Contains(address));
        }
    }
}
