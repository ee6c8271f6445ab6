using System;
using Xunit;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.Tests
{
    public class AnwesenheitModelTests
    {
        /// <summary>
        /// Two hours back is within 24 hours; 25 hours back is beyond, so the last event counts as
        /// too long ago.
        /// </summary>
        [Theory]
        [InlineData(-2, false)]
        [InlineData(-25, true)]
        public void LetztesEreignis_gilt_nach_24_Stunden_als_zu_lange_zurueck(int stundenSeitEreignis, bool expected)
        {
            var anwesenheit = new AnwesenheitModel
            {
                LetztesEreignis = new PersonAnwesenheitModel { EreignisDatetime = DateTimeOffset.Now.AddHours(stundenSeitEreignis) }
            };

            Assert.Equal(expected, anwesenheit.IsLetztesEreignisZulangeZurueck);
        }
    }
}
