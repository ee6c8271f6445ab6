/*
 * Request data with one cutoff, InsertedSince, which is DateTime.MinValue if never set.
 */
using System;

namespace ZK.Service.Models
{
    public class ZkRequestGetEreignisse
    {
        public DateTime InsertedSince { get; set; }
    }
}
