/*
 * Groups news entries with a count of new ones. The list starts empty, not null.
 */
using System.Collections.Generic;

namespace RENBETIX.Extensions.IDM.Abstracts.Models
{
    public class NewsModel
    {
        public int NumberNewNews { get; set; }
        public List<NewsEintragModel> NewsEintrage { get; set; } = new List<NewsEintragModel>();
    }
}
