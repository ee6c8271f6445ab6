using System.Collections.Generic;
using ZK.Service.BusinessLayer.Interfaces.Models;

namespace ZK.Service.BusinessLayer.Helper
{
    public class KreuzschliessplanPersonRowModelComparer : IEqualityComparer<KreuzschliessplanPersonRowModel>
    {
        public bool Equals(KreuzschliessplanPersonRowModel x, KreuzschliessplanPersonRowModel y)
        {
            if (ReferenceEquals(x, y))
                return true;

            if (x == null || y == null)
                return false;

            return x.RefIdPerson == y.RefIdPerson;
        }

        public int GetHashCode(KreuzschliessplanPersonRowModel obj)
        {
            return obj?.RefIdPerson.GetHashCode() ?? 0;
        }
    }
}
