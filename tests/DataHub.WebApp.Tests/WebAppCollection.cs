using Xunit;

namespace DataHub.WebApp.Tests
{
    /// <summary>
    /// All test classes in this collection share one WebAppFixture, so its processes start once for
    /// all of them.
    /// </summary>
    [CollectionDefinition(Name)]
    public class WebAppCollection : ICollectionFixture<WebAppFixture>
    {
        public const string Name = "DataHub.WebApp in AuthToken mode";
    }
}
