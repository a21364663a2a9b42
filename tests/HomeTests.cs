/*
 * Checks that an anonymous visit to the home page shows the seeded news items, photo position 24
 * and the resultBatch element.
 */
using Xunit;

namespace MvcApplication4.Tests
{
    public class HomeTests
    {
        [Fact]
        public void HomePageShowsTheNewsPhotosAndCounts()
        {
            string page = new Site().Get("/");
            Assert.Contains("Season opens on Saturday", page);
            Assert.Contains("Striker signs a three-year deal", page);
            Assert.Contains("alt=\"Photo 24\"", page);
            Assert.Contains("id=\"resultBatch\"", page);
        }
    }
}
