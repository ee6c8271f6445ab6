/*
 * Plain settings pair naming a performance counter and its ReportAs value.
 */
namespace DataHub.WebApp.Configuration;

public class PerformanceCounterSettings
{
    public string PerformanceCounter { get; set; }
    public string ReportAs { get; set; }
}
