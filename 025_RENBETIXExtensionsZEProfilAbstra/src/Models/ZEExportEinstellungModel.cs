/*
 * Export settings: a list of exports, each with a name, an interval and row and document
 * templates, plus an optional overall interval. The constructor creates an empty list.
 */
using System;
using System.Collections.Generic;

namespace RENBETIX.Extensions.ZEProfil.Abstracts.Models
{
    public class ZEExportEinstellungModel
    {
        public ZEExportEinstellungModel()
        {
            ZEExportList = new List<ZEExportModel>();
        }

        public List<ZEExportModel> ZEExportList { get; set; }
        public TimeSpan? Intervall { get; set; }
    }

    public class ZEExportModel
    {
        public string Name { get; set; }
        public TimeSpan Intervall { get; set; }
        public string RowTemplate { get; set; }
        public string DocumentTemplate { get; set; }
    }
}
