using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// The admin operations. Each page builder takes the signed-in admin's id and returns a mama for that view.
    /// </summary>
    public interface IAdminPanelRepository
    {
       //Its job is crucially provide origination of the main view page content
        mama main(int adminId);
        //Its job is to save admin details to the database
        int signUp(Admin admin);
        // its jon is to log the user in after identfication and authorsation of the user
        int signIn(mama m, string button);
        //Its job is to logout authentication and authorisation session cookies
        void signOut(int id);
        //Its job is to change admin password
        int change(Admin a, string newP, string conP);
        //Its job is to recret result and schedule batch number the user ended up watching on preious page 
        mama adminNews(int adminId);
        //Its job is to upload new main news to the database
        void MnewNewsI(MainN n, string imgPath);
        //Its job is to upload new transfer news to the database
        void TnewNewsI(TransferN n);
        //Its job is to edit already existing main news and re-save it on the database
        void MeditNewsI(MainN p);
        //Its job is to edit already existing transfer news and re-save it on the database
        void TeditNewsI(TransferN n);
        //A method whose job is to recreate mama objec with all the necessary properties required to navigate to edit views
        mama editNewsPage(int adminId);
        //Its job  is to create a mama object with all the necessary properties required to navigate to schdeule views
        mama schedule(int adminId);
        //Its job to delete match schedule from the database
        int deleteT(int id);
        //Its job  is to create a mama object with all the necessary properties required to navigate to result views
        mama resul(int adminId);
        //Its job is to add result to the database
        int addResul(re r);
        //Its job is to update existing result information on the database
        int updateR(re r);
        //Its job  is to create a mama object with all the necessary properties required to navigate to image gallary page views
        mama photo(int adminId);
        //Its job  is to create a mama object with all the necessary properties required to navigate to video gallary page views
        mama video(int adminId);
        //Its job is to delete user record from the database
        void deleteU(string[] ids);
        //Its job is to delete am admin if the current sessions admin is owner/ capable
        int deleteAdmi(string username);
        //Its job is to save uploaded photo image to the database
        void uploadPhoto(int pos, string path);
        //Its job is to save uploaded video image to the database
        void uploadVideo(int pos, string path);
        //Its job is to check if a typed username is unique/ available or taken
        int CheckUsernameA(string username);
        //Its job is to return lis of users on the system
        List<User> getUserList();
        //Its job is to return lis of teams on the system
        List<Team> getTeamList();
        //Its job is to return lis of admins on the system
        List<Admin> getAdminList();
        //Its job is to return lis of results on the system
        List<re> getResultList();

    }
}
