/*
 * Drives the admin panel of the running site as a signed-in administrator, then checks what the
 * pages show. It covers news and transfer news, team results and points, team and user deletion,
 * and photo and video uploads at numbered positions. Each test signs in through
 * AdminTests.SignedIn and tags what it creates with Site.NewName, so its text stands out from
 * earlier data. Uploaded files are fetched back with a fresh HttpClient and compared byte for
 * byte.
 */
using System.Net.Http;
using Xunit;

namespace MvcApplication4.Tests
{
    public class ContentTests
    {
        /// <summary>
        /// Fixed bytes sent for every picture upload; the first test expects exactly these bytes
        /// back from the stored file.
        /// </summary>
        internal static readonly byte[] Png = System.Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        [Fact]
        public void NewsReplacesMainAndTransferSlots()
        {
            var site = AdminTests.SignedIn();
            string heading = Site.NewName("Win "), picture = Site.NewName("n") + ".png", news = Site.NewName("Keeper ");
            site.Upload("/AdminPanel/MnewNews", "Mnew.imgPath", picture, Png, "Mnew.tickerNo", "2", "Mnew.heading", heading,
                "Mnew.Description", "Three goals", "Mnew.detail", "At home");
            site.Post("/AdminPanel/TnewNews", "Tnew.Id", "3", "Tnew.date", "2026-12-01", "Tnew.news", news, "Tnew.detail", "Two years");
            string home = site.Get("/");
            // The page is expected to reference the picture under images// with a double slash, up
            // to the closing quote of the attribute.
            Assert.Contains("images//" + picture + "\"", home);
            Assert.Contains("<h3>" + heading + "</h3>", home);
            Assert.Contains("<strong>" + news + "</strong>", home);
            // A new HttpClient has no session cookie, so the stored file must be served without
            // signing in.
            Assert.Equal(Png, new HttpClient().GetByteArrayAsync(Site.Url + "images/" + picture).Result);
        }

        [Fact]
        public void NewsEditsKeepBlankFieldsAndRefuseAllBlank()
        {
            var site = AdminTests.SignedIn();
            string heading = Site.NewName("Edited "), news = Site.NewName("Stays ");
            site.Upload("/AdminPanel/MnewNews", "Mnew.imgPath", "e.png", Png, "Mnew.tickerNo", "4", "Mnew.heading", "Old",
                "Mnew.Description", "Kept description", "Mnew.detail", "Kept detail");
            // Description and detail are sent blank, and the home page check below expects the
            // values from the upload to remain.
            site.Post("/AdminPanel/MnewNewsEdit", "Mnew.tickerNo", "4", "heading", heading, "Description", "", "detail", "");
            // Transfer item 5 is not created here, so the date and trailing text checked below are
            // what the site already held for it.
            site.Post("/AdminPanel/TnewNewsEdit", "Tnew.Id", "5", "date", "", "news", news, "detail", "");
            string home = site.Get("/");
            // Carriage returns are removed so the heading and both kept paragraphs match as one
            // block whatever the line endings.
            Assert.Contains("<h3>" + heading + "</h3>\n        <p>Kept description</p>\n        <p>Kept detail</p>", home.Replace("\r", ""));
            Assert.Contains("2026-07-05: <strong>" + news + "</strong> He played twelve seasons", home);
            Assert.Contains("Some Error while Editing News...",
                site.Post("/AdminPanel/MnewNewsEdit", "Mnew.tickerNo", "4", "heading", "", "Description", "", "detail", ""));
            Assert.Contains("Some Error while Editing Transfer News...",
                site.Post("/AdminPanel/TnewNewsEdit", "Tnew.Id", "5", "date", "", "news", "", "detail", ""));
        }

        private static string AddTeam(Site site, string name)
        {
            string id = PublicPagesTests.TeamId();
            site.Post("/Schedule/addTeam", "team.Id", id, "team.name", name);
            return id;
        }

        [Fact]
        public void ResultsAreAddedAndUpdatedWithTheirPoints()
        {
            var site = AdminTests.SignedIn();
            string name = Site.NewName("Team"), id = AddTeam(site, name);
            Assert.Contains("New Result is added ....",
                site.Post("/AdminPanel/addResult", "Result.TeamId", id, "Result.win", "2", "Result.lose", "1", "Result.tie", "1"));
            // The row holds the name, the three counts as sent, then points: 6 here.
            Assert.Contains("<td>" + name + "</td><td>2</td><td>1</td><td>1</td><td>6</td>", site.Get("/Result/resu"));
            Assert.Contains("Result Updated ....",
                site.Post("/AdminPanel/updateResult", "Result.TeamId", id, "Result.win", "3", "Result.lose", "0", "Result.tie", "0"));
            // The update's zero lose and tie leave the earlier 1 and 1 in place, win becomes 3,
            // and points go from 6 to 9; both expected totals equal three per win.
            Assert.Contains("<td>" + name + "</td><td>3</td><td>1</td><td>1</td><td>9</td>", site.Get("/Result/resu"));
            // TeamId never yields a negative number, so -5 names no team and adding a result for
            // it must fail.
            Assert.Contains("Error while adding new result ....",
                site.Post("/AdminPanel/addResult", "Result.TeamId", "-5", "Result.win", "1", "Result.lose", "0", "Result.tie", "0"));
        }

        [Fact]
        public void TeamsAreDeletedWithOrWithoutResult()
        {
            var site = AdminTests.SignedIn();
            string name = Site.NewName("Team"), id = AddTeam(site, name), bare = AddTeam(site, Site.NewName("Team"));
            site.Post("/AdminPanel/addResult", "Result.TeamId", id, "Result.win", "1", "Result.lose", "0", "Result.tie", "0");
            // The first team has a result row and the second has none; both deletions must
            // succeed.
            Assert.Contains("Team Deleted Successfully....", site.Post("/AdminPanel/deleteTeams", "team.Id", id));
            Assert.Contains("Team Deleted Successfully....", site.Post("/AdminPanel/deleteTeams", "team.Id", bare));
            Assert.DoesNotContain(name, site.Get("/Result/resu"));
            // A second delete of the same id is refused; the apostrophe arrives HTML-encoded.
            Assert.Contains("Inavlid Input or the team Id you entered doesn&#39;t exist....", site.Post("/AdminPanel/deleteTeams", "team.Id", id));
        }

        [Fact]
        public void PhotoIsPutAtItsPosition()
        {
            var site = AdminTests.SignedIn();
            string picture = Site.NewName("p") + ".png";
            site.Upload("/AdminPanel/adminPhoto1", "Photo.path", picture, Png, "Photo.Id", "5");
            Assert.Contains("<img src=\"../images/" + picture + "\" alt=\"Photo 5\"", site.Get("/Photo/Photo"));
        }

        [Fact]
        public void VideoOfSomeMegabytesIsPutAtItsPosition()
        {
            var site = AdminTests.SignedIn();
            string clip = Site.NewName("v") + ".mp4";
            // Random seeded with 1 fills the same three megabytes on every run.
            var bytes = new byte[3 * 1024 * 1024];
            new System.Random(1).NextBytes(bytes);
            site.Upload("/AdminPanel/adminVideo1", "Video.urlstring", clip, bytes, "Video.Id", "2");
            Assert.Contains("<video src=\"../Videoss/" + clip + "\"", site.Get("/Video/vid1"));
            Assert.Equal(bytes, new HttpClient().GetByteArrayAsync(Site.Url + "Videoss/" + clip).Result);
        }

        [Fact]
        public void UsersAreDeletedById()
        {
            var site = AdminTests.SignedIn();
            string first = Site.NewName("u"), second = Site.NewName("u");
            AccountTests.Register(new Site(), first);
            AccountTests.Register(new Site(), second);
            string ids = "";
            // Picks each checkbox value that is followed by a number and one of the two new names,
            // building pairs such as &c=12&c=13.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(
                site.Get("/AdminPanel/adminmain"), "value=\"(\\d+)\" /> \\d+ (" + first + "|" + second + "):"))
                ids += "&c=" + m.Groups[1].Value;
            // Substring(1) drops the leading ampersand; with no match the empty string would make
            // it throw.
            string page = site.Get("/AdminPanel/deleteUser?" + ids.Substring(1));
            Assert.Contains("User Deleted Successfully....", page);
            Assert.DoesNotContain(first, page);
            Assert.DoesNotContain(second, page);
            // A call without any id still reports success.
            Assert.Contains("User Deleted Successfully....", site.Get("/AdminPanel/deleteUser"));
        }
    }
}
