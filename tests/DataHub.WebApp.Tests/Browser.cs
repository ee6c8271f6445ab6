using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace DataHub.WebApp.Tests
{
    /// <summary>
    /// Calls a web program as a browser does: keeps cookies, follows redirects, posts forms.
    /// </summary>
    public sealed class Browser : IDisposable
    {
        private readonly HttpClient _Http;

        public Browser(string baseUrl)
        {
            // The cookie container keeps the login cookie between requests. Redirects are
            // followed, so Page.Url is where a request ended.
            _Http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true })
            {
                BaseAddress = new Uri(baseUrl)
            };
        }

        public Task<Page> Get(string url) => Send(new HttpRequestMessage(HttpMethod.Get, url));

        public Task<Page> PostForm(string url, IDictionary<string, string> fields) =>
            Send(new HttpRequestMessage(HttpMethod.Post, url) { Content = new FormUrlEncodedContent(fields) });

        /// <summary>Logs in with the secret on the login page of DataHub.WebApp</summary>
        public async Task<Page> Login(string secret)
        {
            var loginPage = await Get("/Home/Login");
            // The anti-forgery token must be posted back with the form. The pattern needs the
            // attributes in exactly this order.
            var token = Regex.Match(loginPage.Html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
            return await PostForm("/Home/Login", new Dictionary<string, string> { ["secret"] = secret, ["__RequestVerificationToken"] = token });
        }

        private async Task<Page> Send(HttpRequestMessage request)
        {
            // Request and response are disposed once the body bytes have been read.
            using (request)
            using (var response = await _Http.SendAsync(request))
            {
                var bytes = await response.Content.ReadAsByteArrayAsync();
                // After redirects, RequestMessage.RequestUri is the final address, not the one
                // requested.
                return new Page(response.StatusCode, response.RequestMessage.RequestUri, bytes,
                    response.Content.Headers.ContentType?.MediaType, response.Content.Headers.ContentDisposition?.FileName);
            }
        }

        public void Dispose() => _Http.Dispose();
    }

    public class Page
    {
        public Page(HttpStatusCode status, Uri url, byte[] bytes, string mediaType, string fileName)
        {
            Status = status;
            Url = url;
            Bytes = bytes;
            MediaType = mediaType;
            // A Content-Disposition file name can arrive in quotes. They are removed so
            // comparisons see the bare name.
            FileName = fileName?.Trim('"');
        }

        public HttpStatusCode Status { get; }

        public Uri Url { get; }

        public byte[] Bytes { get; }

        public string MediaType { get; }

        public string FileName { get; }

        public string Html => System.Text.Encoding.UTF8.GetString(Bytes);

        /// <summary>Text of the cells of each body row of the table with the id</summary>
        public List<string[]> Rows(string tableId)
        {
            // Singleline lets "." span line breaks. Non-greedy matching stops at the first closing
            // tag, so a nested table would cut the match short. The table tag must carry exactly
            // this id attribute and nothing else.
            var table = Regex.Match(Html, $"<table id=\"{tableId}\">(.*?)</table>", RegexOptions.Singleline).Groups[1].Value;
            var body = Regex.Match(table, "<tbody>(.*?)</tbody>", RegexOptions.Singleline).Groups[1].Value;
            return Regex.Matches(body, "<tr>(.*?)</tr>", RegexOptions.Singleline)
                .Select(row => Regex.Matches(row.Groups[1].Value, "<td>(.*?)</td>", RegexOptions.Singleline)
                    .Select(cell => WebUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<[^>]+>", "")).Trim())
                    .ToArray())
                .ToList();
        }

        /// <summary>Href of the first link with the text</summary>
        public string Link(string text, string containing)
        {
            // The anchor must have href as its only attribute. The href is decoded because "&"
            // appears as "&amp;" in HTML.
            var match = Regex.Matches(Html, "<a href=\"([^\"]+)\">" + Regex.Escape(text) + "</a>")
                .Select(m => WebUtility.HtmlDecode(m.Groups[1].Value))
                .FirstOrDefault(href => href.Contains(containing));
            // The page is included in the message, so a failing test shows what was actually
            // rendered.
            return match ?? throw new InvalidOperationException($"no link '{text}' containing '{containing}' in:\n{Html}");
        }
    }
}
