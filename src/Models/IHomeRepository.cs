using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// The user-facing account operations, plus building the home page.
    /// </summary>
    public interface IHomeRepository
    {
        //Its job is to return data to create an object that is required to render the whole set of home view pages
        mama start();
        //Its job is to save a user record to the database
        int saveUser(User u);
        //Its job is to login the user in if authentication tests are valid and creates and save authentication
        //and authorisation cookies to sessions/browser
        int login(User u, string button);
        //Its job is to logout authentication and authorisation session cookies
        void logout(int id);
        //Its job is to check if a typed username is unique/ available or taken
        int CheckUsernameU(string username);
    }
}
