/*
 * Wraps one string payload in Data, with no validation or default.
 */
namespace RENBETIX.Extensions.DataHub.Abstracts {
    public class SpeedtestModel {

        public string Data { get; set; }

    }
}
