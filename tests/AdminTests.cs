/*
 * End-to-end tests of the admin panel. They cover access control on every admin page, adding,
 * signing in, changing the password of and deleting admins, refusals of bad input, the mailed
 * password, the username check, dashboard counts and the JSON search. Most tests start from the
 * default admin account that SignedIn uses, and add fresh admins and users named through
 * Site.NewName. Outcomes are read from page text, from LastPath after redirects, or from
 * searchResult JSON.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace MvcApplication4.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// Posts the admin sign-in form without checking the answer. A failed sign-in only shows
        /// later as a redirect to /Home/Index.
        /// </summary>
        public static Site SignedIn(string name = "admin", string password = "admin123")
        {
            var site = new Site();
            site.Post("/AdminPanel/signin", "admin.username", name, "admin.password", password);
            return site;
        }

        /// <summary>
        /// Posts the signup form from whatever session the given site holds.
        /// AdminActionsNeedAnAdminSession uses this to show the post has no effect from a visitor.
        /// </summary>
        public static string AddAdmin(Site site, string name)
        {
            return site.Post("/AdminPanel/signup", "admin.Fname", "Bo", "admin.Lname", "Kim", "admin.DOB", "1990-01-01", "admin.Gender", "Male",
                "admin.email", name + "@club.example", "admin.username", name, "admin.password", "pw-" + name);
        }

        [Fact]
        public void AdminPagesAreForSignedInAdminsOnly()
        {
            var visitor = new Site();
            // Each listed page, fetched without an admin session, must end on /Home/Index.
            foreach (var page in new[] { "/AdminPanel/adminmain", "/AdminPanel/dashboard", "/AdminPanel/adminSearch", "/AdminPanel/news",
                "/AdminPanel/editNews", "/AdminPanel/schedule", "/AdminPanel/result", "/AdminPanel/adminPhoto", "/AdminPanel/adminVideo" })
            {
                visitor.Get(page);
                Assert.Equal("/Home/Index", visitor.LastPath);
            }
            var site = SignedIn();
            Assert.Contains("Signed in as <strong>admin</strong>", site.Get("/AdminPanel/adminmain"));
            Assert.Equal("/AdminPanel/adminmain", site.LastPath);
            site.Get("/AdminPanel/logout");
            site.Get("/AdminPanel/dashboard");
            Assert.Equal("/Home/Index", site.LastPath);
        }

        [Fact]
        public void AddedAdminSignsInChangesPasswordAndIsDeleted()
        {
            var site = SignedIn();
            string name = Site.NewName("a");
            Assert.Contains("Admin Added Successfully...", AddAdmin(site, name));
            var added = SignedIn(name, "pw-" + name);
            Assert.Contains("Signed in as <strong>" + name + "</strong>", added.Get("/AdminPanel/adminmain"));
            added.Get("/AdminPanel/logout");
            // searchResult for ADMIN returns admin rows as JSON. The regex [^}]* keeps each match
            // inside one object, tying that username to that status: the signed-in default admin
            // is "active" and the logged-out new one "inactive".
            string admins = site.Get("/AdminPanel/searchResult?latestQuery=ADMIN");
            Assert.Matches("\"username\":\"admin\",[^}]*\"status\":\"active\"", admins);
            Assert.Matches("\"username\":\"" + name + "\",[^}]*\"status\":\"inactive\"", admins);
            Assert.Contains("Password changed successfully",
                site.Post("/AdminPanel/chng", "admin.username", name, "admin.password", "pw-" + name, "nPass", "new", "conPass", "new"));
            // Signing in with the new password proves the change was saved.
            Assert.Contains("Signed in as <strong>" + name + "</strong>", SignedIn(name, "new").Get("/AdminPanel/adminmain"));
            Assert.Contains("Admin Deleted Succesfully....", site.Post("/AdminPanel/deleteAdmi", "admin.username", name));
            // After deletion the same credentials are refused.
            Assert.Contains("Invalid Username or Password....", new Site().Post("/AdminPanel/signin", "admin.username", name, "admin.password", "new"));
        }

        [Fact]
        public void AdminFormsRefuseWrongInput()
        {
            var site = SignedIn();
            string name = Site.NewName("a");
            AddAdmin(site, name);
            // Each post hits one refusal: a wrong password at sign-in, a taken username, a signup
            // missing fields, a wrong current password, a new and confirm password that differ,
            // and an unknown username to delete.
            Assert.Contains("Invalid Username or Password....", new Site().Post("/AdminPanel/signin", "admin.username", name, "admin.password", "wrong"));
            Assert.Contains("Username already Exists. Try again...", AddAdmin(site, name));
            Assert.Contains("Some Error while adding Admin...", site.Post("/AdminPanel/signup", "admin.Fname", "Bo", "admin.username", Site.NewName("a")));
            Assert.Contains("Username or Password is Incorrect....",
                site.Post("/AdminPanel/chng", "admin.username", name, "admin.password", "wrong", "nPass", "new", "conPass", "new"));
            Assert.Contains("New Password and Confirm Password fields are not same or Valid ....",
                site.Post("/AdminPanel/chng", "admin.username", name, "admin.password", "pw-" + name, "nPass", "new", "conPass", "other"));
            Assert.Contains("Error in deleting Admin or Username is not valid....", site.Post("/AdminPanel/deleteAdmi", "admin.username", Site.NewName("x")));
        }

        [Fact]
        public void AdminActionsNeedAnAdminSession()
        {
            var site = SignedIn();
            var visitor = new Site();
            string kept = Site.NewName("a"), added = Site.NewName("a"), user = Site.NewName("u"), team = Site.NewName("Team"), file = Site.NewName("f");
            string teamId = PublicPagesTests.TeamId();
            AddAdmin(site, kept);
            AccountTests.Register(visitor, user);
            site.Post("/Schedule/addTeam", "team.Id", teamId, "team.name", team);
            // Finds the user's Id in the admin main page. There each user row reads value="Id" />
            // followed by a number, the username and a colon, so "value="42" /> 7 name:" gives 42
            // as group 1.
            string userId = Regex.Match(site.Get("/AdminPanel/adminmain"), "value=\"(\\d+)\" /> \\d+ " + user + ":").Groups[1].Value;
            // Every state-changing post below comes from the visitor Site, which has no admin
            // session. The assertions after it, made as admin, check that none of them took
            // effect.
            AddAdmin(visitor, added);
            visitor.Post("/AdminPanel/deleteAdmi", "admin.username", kept);
            visitor.Get("/AdminPanel/deleteUser?c=" + userId);
            visitor.Post("/AdminPanel/deleteTeams", "team.Id", teamId);
            visitor.Upload("/AdminPanel/MnewNews", "Mnew.imgPath", file + ".png", ContentTests.Png, "Mnew.tickerNo", "6", "Mnew.heading", file,
                "Mnew.Description", "D", "Mnew.detail", "D");
            visitor.Upload("/AdminPanel/adminPhoto1", "Photo.path", file + ".png", ContentTests.Png, "Photo.Id", "6");
            visitor.Upload("/AdminPanel/adminVideo1", "Video.urlstring", file + ".mp4", ContentTests.Png, "Video.Id", "3");
            // A visitor's search gets "false", the same answer as an unknown query kind.
            Assert.Equal("false", visitor.Get("/AdminPanel/searchResult?latestQuery=ADMIN"));
            string admins = site.Get("/AdminPanel/searchResult?latestQuery=ADMIN");
            Assert.Contains("\"username\":\"" + kept + "\"", admins);
            Assert.DoesNotContain(added, admins);
            Assert.Contains(" " + user + ":", site.Get("/AdminPanel/adminmain"));
            Assert.Contains(team, site.Get("/AdminPanel/searchResult?latestQuery=TEAM"));
            // The uploaded file name must not appear on the home, photo or video pages.
            Assert.DoesNotContain(file, site.Get("/") + site.Get("/Photo/Photo") + site.Get("/Video/mera"));
        }

        [Fact]
        public void ForgottenAdminPasswordIsMailed()
        {
            var site = SignedIn();
            string name = Site.NewName("a");
            AddAdmin(site, name);
            // Posts 4, the value that selects the mailing branch of AdminPanelRepository.signIn.
            Assert.Contains("Check your Mail to get tour Password...", new Site().Post("/AdminPanel/signin", "admin.username", name, "a", "4"));
            Assert.Contains("Your Password is pw-" + name, Site.MailTo(name + "@club.example"));
        }

        [Fact]
        public void CheckUsernameTellsTakenFromFree()
        {
            var site = new Site();
            // The default admin username is taken, so the answer is "false".
            Assert.Equal("false", site.Get("/AdminPanel/CheckUsername?username=admin"));
            Assert.Equal("true", site.Get("/AdminPanel/CheckUsername?username=" + Site.NewName("x")));
        }

        [Fact]
        public void DashboardCountsMaleAndActiveUsers()
        {
            var site = SignedIn();
            string before = site.Get("/AdminPanel/dashboard");
            // Registering and signing in one male user should raise both the male count and the
            // active count by one. This holds only if nothing else changes those counts between
            // the two reads.
            AccountTests.SignedIn("Male");
            string after = site.Get("/AdminPanel/dashboard");
            Assert.Equal(Count(before, "gend") + 1, Count(after, "gend"));
            Assert.Equal(Count(before, "active") + 1, Count(after, "active"));
        }

        private static int Count(string page, string id)
        {
            // Reads the number inside the element with the given id, so id="gend">12< gives 12. A
            // missing element leaves the group empty and int.Parse throws FormatException.
            return int.Parse(Regex.Match(page, "id=\"" + id + "\">(\\d+)<").Groups[1].Value);
        }

        [Fact]
        public void SearchAnswersRowsAsJson()
        {
            var site = SignedIn();
            string team = PublicPagesTests.TeamId();
            AccountTests.Register(new Site(), Site.NewName("u"));
            site.Post("/Schedule/addTeam", "team.Id", team, "team.name", "Searched");
            // One win and no losses or ties give the team a stored row with 3 points under
            // addResul's formula.
            site.Post("/AdminPanel/addResult", "Result.TeamId", team, "Result.win", "1", "Result.lose", "0", "Result.tie", "0");
            Assert.Contains("\"username\":\"admin\"", site.Get("/AdminPanel/searchResult?latestQuery=ADMIN"));
            Assert.Contains("\"gender\":", site.Get("/AdminPanel/searchResult?latestQuery=USER"));
            Assert.Contains("\"name\":\"Searched\"", site.Get("/AdminPanel/searchResult?latestQuery=TEAM"));
            Assert.Contains("\"TeamId\":" + team, site.Get("/AdminPanel/searchResult?latestQuery=RESULT"));
            // A query kind outside ADMIN, USER, TEAM and RESULT gets "false".
            Assert.Equal("false", site.Get("/AdminPanel/searchResult?latestQuery=OTHER"));
        }
    }
}
