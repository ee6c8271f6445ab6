/*
 * Extends PersonZKModel with the person's last presence event and a flag derived from it that is
 * true when that event is missing or at least 24 hours old.
 */
namespace ZK.Service.BusinessLayer.Interfaces.Models
{
    using System;
    using ZK.Service;
    using ZK.Service.BusinessLayer.Interfaces.Enums;

    public class AnwesenheitModel : PersonZKModel
    {
        #region public properties

        public PersonAnwesenheitModel LetztesEreignis { get; set; }
        public bool IsLetztesEreignisZulangeZurueck 
        { 
            get
            {
                if (this.LetztesEreignis != null)
                {
                    var time = DateTimeOffset.Now;
                    time = time.AddHours(-24);
                    // Compares now minus 24 hours with the event time. An event 30 hours ago is
                    // earlier, so CompareTo is not negative and the result is true. One 2 hours
                    // ago gives false, and exactly 24 hours ago also gives true.
                    if (time.CompareTo(this.LetztesEreignis.EreignisDatetime) < 0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion


    }
}
