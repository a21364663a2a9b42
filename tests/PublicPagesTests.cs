/*
 * Checks the public pages of the running site. Pages that need login send anonymous visitors to
 * the home page, while a signed-in user sees community, rankings, results and the schedule. The
 * photo and video pages must show every numbered position. TeamId also gives the admin tests their
 * new team ids.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace MvcApplication4.Tests
{
    public class PublicPagesTests
    {
        [Fact]
        public void LoginOnlyPagesSendVisitorsHome()
        {
            var site = new Site();
            foreach (var page in new[] { "/Community/com", "/Ranking/rank", "/Result/resu", "/Schedule/sche" })
            {
                Assert.Contains("Only login users ....", site.Get(page));
                // Redirects are followed, so LastPath is the path of the final page, and that must
                // be the home page.
                Assert.Equal("/Home/Index", site.LastPath);
            }
            string team = Site.NewName("Team");
            // The team is posted without signing in and must not appear on a signed-in user's
            // schedule.
            site.Post("/Schedule/addTeam", "team.Id", TeamId(), "team.name", team);
            Assert.DoesNotContain(team, AccountTests.SignedIn().Get("/Schedule/sche"));
        }

        [Fact]
        public void SignedInUserSeesCommunityRankingsAndResults()
        {
            var site = AccountTests.SignedIn();
            Assert.Contains("Season opens on Saturday", site.Get("/Community/com"));
            Assert.Contains("Assistant coach appointed", site.Get("/Ranking/rank"));
            Assert.Contains("<th>Points</th>", site.Get("/Result/resu"));
        }

        [Fact]
        public void AddedTeamShowsOnTheSchedule()
        {
            var site = AccountTests.SignedIn();
            string id = TeamId(), name = Site.NewName("Team");
            string page = site.Post("/Schedule/addTeam", "team.Id", id, "team.name", name, "team.color", "red", "team.area", "North",
                "team.limit", "20", "team.club", "Club", "team.captain", "Cap", "team.contact", "555");
            Assert.Contains("<td>" + id + "</td><td>" + name + "</td>", page);
            Assert.Contains("Main Stadium", page);
        }

        public static string TeamId()
        {
            // Masks the hash to its low 24 bits, so the id is a non-negative number from 0 to
            // 16777215; a hash of -1 gives 16777215.
            return (System.Guid.NewGuid().GetHashCode() & 0xFFFFFF).ToString();
        }

        [Fact]
        public void PhotoGalleryShowsAllPositions()
        {
            Assert.Equal(24, Regex.Matches(new Site().Get("/Photo/Photo"), "alt=\"Photo \\d+\"").Count);
        }

        [Fact]
        public void VideoPagesShowEachPosition()
        {
            var site = new Site();
            Assert.Equal(8, Regex.Matches(site.Get("/Video/mera"), "<video ").Count);
            string[] pages = { "vid", "vid1", "vid2", "vid3", "vid4", "vid5", "vid6", "vid7" };
            for (int i = 0; i < pages.Length; i++)
                Assert.Contains("<h3>Video " + (i + 1) + "</h3>", site.Get("/Video/" + pages[i]));
        }
    }
}
