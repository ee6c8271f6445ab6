/*
 * Declares a news service with a Start method and a news query that takes an optional last-seen
 * timestamp.
 */
using RENBETIX.Extensions.IDM.Abstracts.Models;
using System;

namespace RENBETIX.Extensions.IDM.Abstracts.Interfaces
{
    public interface INewsService
    {
        void Start();

        NewsModel GetNews(DateTimeOffset? lastSeenNews);
    }
}
