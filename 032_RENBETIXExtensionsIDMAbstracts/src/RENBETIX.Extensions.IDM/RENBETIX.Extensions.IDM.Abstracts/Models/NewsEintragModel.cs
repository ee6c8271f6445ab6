/*
 * Holds one news entry: its title, summary lines, link and publishing time with offset.
 */
using System;
using System.Collections.Generic;

namespace RENBETIX.Extensions.IDM.Abstracts.Models
{
    public class NewsEintragModel
    {
        public string Title { get; set; }
        public List<string> Summary { get; set; }
        public string Link { get; set; }
        public DateTimeOffset PublishingDate { get; set; }
    }
}
