/*
 * Polls a feed URL every five minutes in a background loop and stores the parsed entries in a
 * static list shared by all instances, which GetNews reads. Until Start has run and a read
 * succeeds, GetNews returns an empty list.
 */
using RENBETIX.Extensions.IDM.Abstracts.Models;
using CodeHollow.FeedReader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBETIX.Extensions.IDM.Services
{
    public abstract class NewsBaseService
    {
        static List<NewsEintragModel> _Feed = new List<NewsEintragModel>();
        protected string _Environment;

        private Task _Task = null;

        public NewsModel GetNews(DateTimeOffset? lastSeenNews)
        {
            return new NewsModel()
            {
                NewsEintrage = _Feed,
                NumberNewNews = lastSeenNews == null ? _Feed.Count : _Feed.Count(i => i.PublishingDate > lastSeenNews)
            };
        }

        protected void Start(string url, Action<Exception> onError)
        {
            // Repeated calls return early, so each instance runs one polling loop.
            if (_Task != null) return;

            _Task = Task.Run(async () =>
            {
                while (true)
                {
                    try
                    {
                        Feed feed = await FeedReader.ReadAsync(url);
                        // Entries with empty content are dropped, and content starting with "*" is
                        // kept only when _Environment is "Staging".
                        _Feed = feed.Items
                            .Where(i => !string.IsNullOrEmpty(i.Content) && (!i.Content.StartsWith("*") || _Environment == "Staging"))
                            .Select(i =>
                        {
                            List<string> content = i.Content.Split('\n').ToList();
                            // The first line becomes Title and the rest becomes Summary, so
                            // "A\nB\nC" gives Title "A" and Summary ["B","C"].
                            string title = content[0];
                            content.RemoveAt(0);
                            return new NewsEintragModel
                            {
                                Title = title,
                                Summary = content,
                                Link = i.Link,
                                PublishingDate = i.PublishingDate ?? DateTimeOffset.MinValue
                            };
                        }).ToList();
                    }
                    catch (Exception e)
                    {
                        onError(e);
                    }

                    // Runs after failures as well, so a failed read is retried five minutes later.
                    await Task.Delay(TimeSpan.FromMinutes(5));
                }
            });
        }
    }
}
