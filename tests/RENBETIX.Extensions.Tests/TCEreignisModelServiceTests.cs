using System;
using RENBETIX.Extensions.ZK.Abstracts.Models;
using RENBETIX.Extensions.ZK.Abstracts.Services;
using Xunit;

namespace RENBETIX.Extensions.Tests
{
    public class TCEreignisModelServiceTests
    {
#pragma warning disable CS0618
        [Fact]
        public void ParseEreigniszeit_ReadsBothTextFormats_AndDropsSeconds()
        {
            DateTimeOffset plain = TCEreignisModelService.ParseEreigniszeit(new TCEreignisModel { EreignisZeit = "2024-05-06T07:08:09" }, false);
            // With true the seconds are dropped, so 07:08:09Z becomes 07:08:00; the plain form
            // keeps 07:08:09.
            DateTimeOffset withZ = TCEreignisModelService.ParseEreigniszeit(new TCEreignisModel { EreignisZeit = "2024-05-06T07:08:09Z" }, true);

            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), plain.DateTime);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 0), withZ.DateTime);
        }

        [Fact]
        public void ParseEreigniszeit_MalformedText_Throws()
        {
            Assert.Throws<FormatException>(() => TCEreignisModelService.ParseEreigniszeit(new TCEreignisModel { EreignisZeit = "06.05.2024 07:08" }, false));
            Assert.Throws<ArgumentNullException>(() => TCEreignisModelService.ParseEreigniszeit(null, false));
        }

        [Fact]
        public void ParseEreigniszeit_Dto_KeepsClockTimeInLocalOffset()
        {
            var dto = new DateTimeOffset(2024, 5, 6, 7, 8, 9, TimeSpan.FromHours(-5));

            // EreignisZeitDTO takes precedence over the unparsable text. Its clock time is kept,
            // but the -05:00 offset is replaced by the local offset for that date.
            DateTimeOffset result = TCEreignisModelService.ParseEreigniszeit(new TCEreignisModel { EreignisZeitDTO = dto, EreignisZeit = "x" }, false);

            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), result.DateTime);
            Assert.Equal(TimeZoneInfo.Local.GetUtcOffset(new DateTime(2024, 5, 6, 7, 8, 9)), result.Offset);
        }
#pragma warning restore CS0618
    }
}
