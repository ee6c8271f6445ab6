using System.Collections.Generic;
using System.Data.Entity.Core.Objects;

namespace ZK.Service.DBContext
{
    /// <summary>
    /// Ergebnis einer Datenbankfunktion, deren Werte bereits berechnet vorliegen.
    /// </summary>
    public class ZKObjectResult<T> : ObjectResult<T>
    {
        private readonly List<T> _Values;

        public ZKObjectResult(IEnumerable<T> values)
        {
            _Values = new List<T>(values);
        }

        public override IEnumerator<T> GetEnumerator()
        {
            return _Values.GetEnumerator();
        }

        protected override void Dispose(bool disposing)
        {
        }
    }
}
