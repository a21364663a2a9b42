/*
 * Handles the admin area: sign-up, sign-in and sign-out of admins, password changes, news,
 * results, teams, photos, videos, removal of users and admins, and JSON lookups for the search
 * page. Session["Admin"] holds the positive admin id returned by the repository at sign-in. Most
 * actions check it first and send the visitor to the home page when it is missing, and page
 * actions pass it to the repository to build their view model. Write actions report their outcome
 * through TempData["AlertMessage"] and redirect, mostly to adminmain, which shows the message on
 * the next request. Repository calls return integer codes whose meaning differs per call.
 */
using MvcApplication4.Models;
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication4.Controllers
{
    public class AdminPanelController : Controller
    {
        /// <summary>
        /// Supplied by Ninject through the constructor, bound to AdminPanelRepository in
        /// RegisterServices.
        /// </summary>
        private IAdminPanelRepository repository;
        public AdminPanelController(IAdminPanelRepository repo)
        {
            repository = repo;

        }
        public ActionResult adminmain()
        {
            // Session values come back as object, so the stored admin id is read back with
            // Convert.ToInt32.
            if (Session["Admin"] != null)
            {
                int i = Convert.ToInt32(Session["Admin"]);
                // repository.main builds the admin home view model for the signed-in admin id.
                return View(repository.main(i));

            }
            else
            {
                return RedirectToAction("../Home/Index");
            }
        }
        /// <summary>
        /// This action requires an admin session, so a new admin can only be added by an admin who
        /// is already signed in.
        /// </summary>
        [HttpPost]
        public ActionResult signup(mama p)
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            if (ModelState.IsValid)
            {
                // New admins are always saved with status "inactive". The value is set here and is
                // never taken from the form.
                p.admin.status ="inactive";
                int i=repository.signUp(p.admin);
                // signUp returns a negative value when the username is taken. Any other value,
                // including 0, counts as success.
                if (i < 0)
                {
                    TempData["AlertMessage"] = "Username already Exists. Try again...";
                    return RedirectToAction("adminmain");
                }
                else
                {
                    TempData["AlertMessage"] = "Admin Added Successfully...";
                    return RedirectToAction("adminmain");
                }


             
            }
            else
            {
                TempData["AlertMessage"] = "Some Error while adding Admin...";
                return RedirectToAction("adminmain");
            }

        }
        [HttpPost]
        public ActionResult signin(mama m)
        {
            // The posted field a is read as the button value and passed on to signIn. When it
            // equals "4", a missing password still lets the request reach the repository.
            String button = Request["a"];
            bool flg = false;
            if (m.admin.username != null && (m.admin.password != null || button == "4"))
            {
                flg = true;
            }
            // ModelState covers every bound part of mama. flg lets the request through when the
            // admin username and password are present, even if other parts fail validation.
            if (ModelState.IsValid || flg)
            {
                // The result from signIn decides the outcome: a positive value is the admin id and
                // starts the session, a negative value means wrong credentials, and 0 gets the
                // mail notice.
                int i = repository.signIn(m, button);
                if (i > 0)
                {
                    // This positive id is the value that every guarded action later reads back
                    // from Session["Admin"].
                    Session["Admin"] = i;
                    return RedirectToAction("adminmain");
                }
                if (i < 0)
                {
                    TempData["AlertMessage"] = "Invalid Username or Password....";
                    return RedirectToAction("../Home/Index");
                }
                if (i == 0)
                {
                    TempData["AlertMessage"] = "Check your Mail to get tour Password...";
                    return RedirectToAction("../Home/Index");
                }

                return RedirectToAction("../Home/Index");

            }
            else
            {
                TempData["AlertMessage"] = "Inavlid Input or Some fields are missing....";
                return RedirectToAction("../Home/Index");
            }

        }
        /// <summary>
        /// Without a session the visitor goes to adminmain, which in turn redirects to the home
        /// page.
        /// </summary>
        public ActionResult logout()
        {
            if (Session["Admin"] != null)
            {
                 // signOut is told which admin left before the session entry is cleared.
                 repository.signOut(Convert.ToInt32(Session["Admin"]));
                Session["Admin"] = null;
                return RedirectToAction("../Home/Index");
            }
            else
            {

                return RedirectToAction("adminmain");
            }
        }
        [HttpPost]
        public ActionResult chng(mama p)
        {
            // The new password and its confirmation arrive as the raw form fields nPass and
            // conPass, outside the mama binding.
            String newPass = Request["nPass"];
            String cPass = Request["conPass"];
            bool flg = false;
            if (p.admin.username != null && p.admin.password != null)
            {
                flg = true;
            }

            if (ModelState.IsValid||flg)
            {
                // Both fields must be present and equal before the repository is called. For
                // example, nPass "abc" with conPass "abd" is rejected here without touching the
                // repository.
                if (newPass == cPass && newPass != null && cPass != null)
                {

                    int i = repository.change(p.admin, newPass, cPass);
                    // change returns 0 on success. Any other value is reported as wrong current
                    // credentials.
                    if (i == 0)
                    {
                        TempData["AlertMessage"] = "Password changed successfully";
                        return RedirectToAction("adminmain");
                    }
                    else
                    {
                        TempData["AlertMessage"] = "Username or Password is Incorrect....";
                        return RedirectToAction("adminmain");       
                        }
                }
                else
                {
                    TempData["AlertMessage"] = "New Password and Confirm Password fields are not same or Valid ....";
                    return RedirectToAction("adminmain");   
                }
            }
            else
            {
                TempData["AlertMessage"] = "Some fields are missing or Invalid Input....";
                return RedirectToAction("adminmain");
            }
        }
        public ActionResult news()
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            int i = Convert.ToInt32(Session["Admin"]);
            return View(repository.adminNews(i));

        }
        [HttpPost]
        public ActionResult MnewNews(mama p)                                     //<-------------------Main news page News Insert---------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            string imgPath = "";
            // Request.Files[0] is the first uploaded file. A zero-length entry means no picture
            // was chosen, and imgPath keeps its initial value.
            if (Request.Files[0].ContentLength > 0)
            {
                var picture = Request.Files[0];
                String savePath = "~/images/";
                // The images folder is created on first use so that SaveAs does not fail on a
                // missing directory.
                if (!Directory.Exists(Server.MapPath(savePath)))
                {
                    Directory.CreateDirectory(Server.MapPath(savePath));
                }
                // Path.GetFileName keeps only the client's file name, so C:\pics\a.jpg is saved as
                // ~/images/a.jpg. The stored path is the relative link built on the next line.
                picture.SaveAs(Server.MapPath(savePath + Path.GetFileName(picture.FileName)));
                imgPath = "../images//" + Path.GetFileName(picture.FileName);

            }
            // The news item is saved whether or not a picture came with it.
            repository.MnewNewsI(p.Mnew, imgPath);
            return RedirectToAction("adminmain");
        }
        [HttpPost]
        public ActionResult TnewNews(mama m)                                  //<-----------------Transfer News Page useful---------------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            // The transfer news item is passed on as bound, with no field checks here.
            repository.TnewNewsI(m.Tnew);
            
            return RedirectToAction("adminmain");
        }
        [HttpPost]
        public ActionResult MnewNewsEdit(MainN nW, mama p)    //<------------------news Edit Main News---------------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            // The edited fields come from the separately bound MainN and are copied onto p.Mnew.
            // Its other bound values are kept.
            p.Mnew.heading = nW.heading;
            p.Mnew.Description = nW.Description;
            p.Mnew.detail = nW.detail;
            // The update runs when at least one of the three fields is non-null. The error message
            // is set only when all three are null.
            if(p.Mnew.heading != null || p.Mnew.Description != null || p.Mnew.detail != null)
            {
                repository.MeditNewsI(p.Mnew);
            }
            else
            {
                TempData["AlertMessage"] = "Some Error while Editing News...";
            }
            return RedirectToAction("adminmain");


        }
        [HttpPost]
        public ActionResult TnewNewsEdit(TransferN nW, mama p)             //<-----------------News Edit Transfer News--------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            p.Tnew.date = nW.date;
            p.Tnew.news = nW.news;
            p.Tnew.detail = nW.detail;

            // The same rule applies as in the main news edit: one non-null field among date, news
            // and detail is enough to call TeditNewsI.
            if(p.Tnew.date != null || p.Tnew.news != null || p.Tnew.detail != null)
            {
                repository.TeditNewsI(p.Tnew);
            }
            else
            {
                TempData["AlertMessage"] = "Some Error while Editing Transfer News...";
            }
            return RedirectToAction("adminmain");


        }
        public ActionResult editNews()                               //<----------------------------------news Edit---------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            int i = Convert.ToInt32(Session["Admin"]);
            return View(repository.editNewsPage(i));
        }
        public ActionResult schedule()                                                          //<----------------------------------schedule ------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            int i = Convert.ToInt32(Session["Admin"]);
            return View(repository.schedule(i));
        }
        public ActionResult deleteTeams(mama m)                 //<----------------------------Delete teams-------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");

            // deleteT returns 0 when the team was removed. Any other value gets the message about
            // an invalid or unknown team id.
            int i = repository.deleteT(m.team.Id);
            if (i == 0)
            {
                TempData["AlertMessage"] = "Team Deleted Successfully....";
                return RedirectToAction("adminmain");
            }
            else
            {
                TempData["AlertMessage"] = "Inavlid Input or the team Id you entered doesn't exist....";
                return RedirectToAction("adminmain");
            }
        }
        public ActionResult result()                                    //<---------------------------result------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            int i = Convert.ToInt32(Session["Admin"]);
            return View(repository.resul(i));
        }
        [HttpPost]
        public ActionResult addResult(mama m)                 //<---------------------ADD Result Result-------------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            if (ModelState.IsValid)
            {
                // addResul returns 0 on success. On failure the admin is sent back to the result
                // page rather than to adminmain.
                int i = repository.addResul(m.Result);
                if (i == 0)
                {
                    TempData["AlertMessage"] = "New Result is added ....";
                    return RedirectToAction("adminmain");
                }
                else
                {
                    TempData["AlertMessage"] = "Error while adding new result ....";
                    return RedirectToAction("result");
                }
            }
            else
            {
                TempData["AlertMessage"] = "Error While adding new result ....";
                return RedirectToAction("result");
            }
        }
        [HttpPost]
        public ActionResult updateResult(mama m)                 //<--------------------------UPDATE Result Result------------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            if (ModelState.IsValid  )
            {

                int i = repository.updateR(m.Result);
                // Unlike addResul, updateR signals success with 1. Every other value, 0 included,
                // is treated as a failure.
                if (i == 1)
                {
                    TempData["AlertMessage"] = " Result Updated ....";
                    return RedirectToAction("adminmain");
                }
                else
                {
                    TempData["AlertMessage"] = "Error while updating new result ....";
                    return RedirectToAction("result");
                }
            }
            else
            {
                TempData["AlertMessage"] = "Error While updating new result ....";
                return RedirectToAction("result");
            }
        }
        public ActionResult adminPhoto()                 //<------------------------Photo page--------------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            int i = Convert.ToInt32(Session["Admin"]);
            return View(repository.photo(i));
        }
        public ActionResult adminPhoto1(mama m)             //<---------------------------adding new Photos-------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            if (ModelState.IsValid)
            {
                // Photo.Id is passed to uploadPhoto as the position the new image goes to.
                int pos = m.Photo.Id;
                string path = "";
                if (Request.Files[0].ContentLength > 0)
                {
                    var picture = Request.Files[0];
                    string savePath = "~/images/";
                    if (!Directory.Exists(Server.MapPath(savePath)))
                    {
                        Directory.CreateDirectory(Server.MapPath(savePath));
                    }
                    picture.SaveAs(Server.MapPath(savePath + Path.GetFileName(picture.FileName)));
                    path = "../images/" + Path.GetFileName(picture.FileName);

                }
                // With no file, path keeps its initial value and uploadPhoto is still called with
                // it.
                repository.uploadPhoto(pos, path);

                return RedirectToAction("adminmain");
            }
            else
            {
                TempData["AlertMessage"] = "Inavlid Input or Some fields are missing....";
                return RedirectToAction("adminmain");
            }
        }
        public ActionResult adminVideo()                 //<-------------------------------Video page-----------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            int i = Convert.ToInt32(Session["Admin"]);
            return View(repository.video(i));
        }
        public ActionResult adminVideo1(mama m)             //<-------------------------Adding new Videos------------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
         
            // Videos follow the photo flow, but files go to ~/Videoss/ and no ModelState check is
            // made.
            int pos = m.Video.Id;
            string path = "";
            if (Request.Files[0].ContentLength > 0)
            {
                var file = Request.Files[0];
                string savePath = "~/Videoss/";
                if (!Directory.Exists(Server.MapPath(savePath)))
                {
                    Directory.CreateDirectory(Server.MapPath(savePath));
                }
                file.SaveAs(Server.MapPath(savePath + Path.GetFileName(file.FileName)));
                path = "../Videoss/" + Path.GetFileName(file.FileName);

            }
            repository.uploadVideo(pos, path);

            return RedirectToAction("adminmain");
        }
        public ActionResult deleteUser(string[] c)             //<-----------------------users Delete----------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
          
                // c holds the values posted under that name and goes to deleteU unchanged. The
                // success message is set once deleteU returns.
                repository.deleteU(c);
                TempData["AlertMessage"] = "User Deleted Successfully....";
                return RedirectToAction("adminmain");
        }
        public ActionResult deleteAdmi(mama m)                  //<------------------Delete Admin--------------------------------
        {
            if (Session["Admin"] == null)
                return RedirectToAction("../Home/Index");
            bool flg = false;
            // As in signin, a present username lets the request through even when other parts of
            // mama fail validation.
            if (m.admin.username != null)
            {
                flg = true;
            }
            if (ModelState.IsValid || flg)
            {
                int i = repository.deleteAdmi(m.admin.username);
                // deleteAdmi returns 0 when the admin was removed. Any other value gets the error
                // message.
                if (i == 0 )
                {
                    TempData["AlertMessage"] = "Admin Deleted Succesfully....";
                    return RedirectToAction("adminmain");
                }
                else
                {
                    TempData["AlertMessage"] = "Error in deleting Admin or Username is not valid....";
                    return RedirectToAction("adminmain");
                }
            }
            else
            {
                TempData["AlertMessage"] = "Inavlid Input or Some fields are missing....";
                return RedirectToAction("adminmain");
            }
        }
        public ActionResult adminSearch()                           //<------------------------Search admin page-------------------
        {
            // adminSearch and dashboard build the same model as adminmain. They differ only in the
            // view rendered for each action.
            if (Session["Admin"] != null)
            {
                int i = Convert.ToInt32(Session["Admin"]);
                return View(repository.main(i));
            }
            else
            {
                return RedirectToAction("../Home/Index");
            }
        }
        public JsonResult  CheckUsername()              //<--------------------CheckUsername for ajax------------------
        {
            string username = Request["username"];
            // Answers an AJAX availability check: true when CheckUsernameA returns 0, false for
            // any other value. GET is allowed for the JSON result.
            if (repository.CheckUsernameA(username) == 0)
            {
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }
        public ActionResult dashboard()                      //<------------------------dashBoard----------------------
        {
            if (Session["Admin"] != null)
            {
                int i = Convert.ToInt32(Session["Admin"]);
                return View(repository.main(i));
            }
            else
            {
                return RedirectToAction("../Home/Index");
            }
        }
        public JsonResult searchResult()
        {
            // Without an admin session the lookup returns JSON false rather than a redirect.
            if (Session["Admin"] == null)
                return Json(false, JsonRequestBehavior.AllowGet);
            string name = Request["latestQuery"];

            // latestQuery is compared exactly and case-sensitively with four keywords. So "admin"
            // in lower case falls through to the false result, as does a missing query.
            if (name == "ADMIN")
            {
                return Json(repository.getAdminList(), JsonRequestBehavior.AllowGet);
            }
            if (name == "USER")
            {
                return Json(repository.getUserList(), JsonRequestBehavior.AllowGet);
            }
            if (name == "TEAM")
            {
                return Json(repository.getTeamList(), JsonRequestBehavior.AllowGet);
            }
            if (name == "RESULT")
            {
                return Json(repository.getResultList(), JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }


    }
}
