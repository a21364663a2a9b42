/*
 * End-to-end tests of user accounts against the running site. They cover registration, sign-in,
 * sign-out, the mailed forgotten password and the username check, all driven by form posts and
 * page reads through Site, whose Post takes field names and values in alternating pairs. Each test
 * draws new names from Site.NewName and treats them as unused. Register and SignedIn are shared
 * with AdminTests.
 */
using Xunit;

namespace MvcApplication4.Tests
{
    public class AccountTests
    {
        /// <summary>
        /// The password is always "pw-" followed by the name, which the sign-in and mail tests
        /// rebuild. The email is also built from the name, so MailTo can find it.
        /// </summary>
        public static string Register(Site site, string name, string gender = "Female")
        {
            return site.Post("/Home/addUser", "user.Fname", "Ann", "user.Lname", "Lee", "user.DOB", "2000-01-01", "user.gender", gender,
                "user.email", name + "@club.example", "user.username", name, "user.password", "pw-" + name);
        }

        /// <summary>
        /// Returns a Site that has registered a new user and signed in as that user. The gender
        /// parameter lets the dashboard test add a male user.
        /// </summary>
        public static Site SignedIn(string gender = "Female")
        {
            var site = new Site();
            string name = Site.NewName("u");
            Register(site, name, gender);
            site.Post("/Home/signIn", "user.username", name, "user.password", "pw-" + name);
            return site;
        }

        [Fact]
        public void UserRegistersSignsInAndSignsOut()
        {
            var site = new Site();
            string name = Site.NewName("u"), other = Site.NewName("u");
            Register(site, other);
            // The other user signs in on a separate Site, so it stays active while name later
            // signs out, giving both statuses for the final check.
            new Site().Post("/Home/signIn", "user.username", other, "user.password", "pw-" + other);
            Assert.Contains("New Account created successfully...", Register(site, name));
            site.Post("/Home/signIn", "user.username", name, "user.password", "pw-" + name);
            site.Get("/Ranking/rank");
            Assert.Equal("/Ranking/rank", site.LastPath);
            site.Get("/Home/logout");
            // After logout, the ranking page answers with the login message and ends on
            // /Home/Index.
            Assert.Contains("Only login users ....", site.Get("/Ranking/rank"));
            Assert.Equal("/Home/Index", site.LastPath);
            // The admin main page lists each user with email and status, which shows that sign-in
            // set "active" and logout set "inactive".
            string users = AdminTests.SignedIn().Get("/AdminPanel/adminmain");
            Assert.Contains(name + "@club.example, inactive<", users);
            Assert.Contains(other + "@club.example, active<", users);
        }

        [Fact]
        public void RegisterRefusesTakenUsernameAndMissingField()
        {
            var site = new Site();
            string name = Site.NewName("u");
            Register(site, name);
            Assert.Contains("That Username already Exist...", Register(site, name));
            // A post carrying only a first name and a username counts as missing fields.
            Assert.Contains("Some fields are missing.", site.Post("/Home/addUser", "user.Fname", "Ann", "user.username", Site.NewName("u")));
        }

        [Fact]
        public void SignInRefusesWrongPasswordAndUnknownUser()
        {
            var site = new Site();
            string name = Site.NewName("u");
            Register(site, name);
            Assert.Contains("Invalid Username Or Password. Try Again...", site.Post("/Home/signIn", "user.username", name, "user.password", "wrong"));
            Assert.Contains("Invalid Username Or Password. Try Again...", site.Post("/Home/signIn", "user.username", Site.NewName("x"), "user.password", "pw"));
            // A failed sign-in leaves the site in the signed-out state, so the ranking page stays
            // closed.
            Assert.Contains("Only login users ....", site.Get("/Ranking/rank"));
        }

        [Fact]
        public void ForgottenPasswordIsMailedToTheUser()
        {
            var site = new Site();
            string name = Site.NewName("u");
            Register(site, name);
            // Field "f" with value 5 asks for the mailed password instead of a password check.
            Assert.Contains("Check your Mail to get the Password....", site.Post("/Home/signIn", "user.username", name, "f", "5"));
            Assert.Contains("Your Password is pw-" + name, Site.MailTo(name + "@club.example"));
        }

        [Fact]
        public void CheckUsernameTellsTakenFromFree()
        {
            var site = new Site();
            string name = Site.NewName("u");
            Register(site, name);
            // "false" means taken and "true" means free.
            Assert.Equal("false", site.Get("/Home/CheckUsername?username=" + name));
            Assert.Equal("true", site.Get("/Home/CheckUsername?username=" + Site.NewName("x")));
        }
    }
}
