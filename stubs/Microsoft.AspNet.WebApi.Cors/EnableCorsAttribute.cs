// Stands in for Microsoft.AspNet.WebApi.Cors (not served): the CORS policy given to HttpConfiguration.EnableCors.
using System.Collections.Generic;
using System.Linq;

namespace System.Web.Http.Cors
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class EnableCorsAttribute : Attribute
    {
        #region Konstruktor

        /// <summary>
        /// <paramref name="origins"/>, <paramref name="headers"/> und <paramref name="methods"/>: durch Komma getrennte Listen oder "*" für alle
        /// </summary>
        public EnableCorsAttribute(string origins, string headers, string methods)
        {
            if (string.IsNullOrWhiteSpace(origins)) throw new ArgumentNullException(nameof(origins));

            Origins = Split(origins);
            Headers = Split(headers);
            Methods = Split(methods);
        }

        #endregion

        #region Public Properties

        public IList<string> Origins { get; }
        public IList<string> Headers { get; }
        public IList<string> Methods { get; }

        public bool AllowAnyOrigin => Origins.Contains("*");
        public bool AllowAnyHeader => Headers.Contains("*");
        public bool AllowAnyMethod => Methods.Contains("*");

        #endregion

        #region Public Methoden

        public bool IsOriginAllowed(string origin)
            => AllowAnyOrigin || Origins.Any(o => string.Equals(o.TrimEnd('/'), origin, StringComparison.OrdinalIgnoreCase));

        public bool IsMethodAllowed(string method)
            => AllowAnyMethod || Methods.Any(m => string.Equals(m, method, StringComparison.OrdinalIgnoreCase));

        public bool AreHeadersAllowed(IEnumerable<string> headers)
            => AllowAnyHeader || headers.All(h => Headers.Any(a => string.Equals(a, h, StringComparison.OrdinalIgnoreCase)));

        #endregion

        #region Private Methoden

        private static IList<string> Split(string values)
            => (values ?? "").Split(',').Select(v => v.Trim()).Where(v => v.Length > 0).ToList();

        #endregion
    }
}
