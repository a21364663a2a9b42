/*
 * Serves the public home page and user accounts: registration, sign-in, sign-out and an AJAX
 * username check. A successful sign-in stores the user id returned by the repository in
 * Session["Id"], which the community, ranking, result and schedule pages check. Every outcome
 * comes back to Index with a TempData["AlertMessage"] to show.
 */
using MvcApplication4.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication4.Controllers
{
    public class HomeController : Controller
    {
        private IHomeRepository repository;
        public HomeController(IHomeRepository repo)
        {
            repository = repo;

        }
        public ActionResult Index()
        {
            return View(repository.start());
        }
        [HttpPost]
        public ActionResult addUser(mama m)
        {
            if (ModelState.IsValid)
            {
                int i = repository.saveUser(m.user);
                // saveUser returns a negative value for a taken username. Anything else counts as
                // a created account.
                if (i < 0)
                {
                    TempData["AlertMessage"] = "That Username already Exist...";
                    return RedirectToAction("Index");
                }
                else
                {
                    TempData["AlertMessage"] = "New Account created successfully...";
                    return RedirectToAction("Index");
                }

            }
            else
            {
                TempData["AlertMessage"] = "Some fields are missing. You must fill the given feilds...";
                return RedirectToAction("Index");
            }
        }
        [HttpPost]
        public ActionResult signIn(mama m)
        {
            String button = Request["f"];
            bool b = false;
            // The posted field f is the button value, and it goes on to login. When it is "5", a
            // missing password still passes. b bypasses ModelState, which also covers the rest of
            // mama, when the username and password are present.
            if (m.user.username != null && (m.user.password != null || button == "5"))
            {
                b = true;
            }
            if (ModelState.IsValid || b)
            {

                int i = repository.login(m.user, button);
                if (i < 0)
                {
                    TempData["AlertMessage"] = "Invalid Username Or Password. Try Again...";
                    return RedirectToAction("Index");
                }
                if (i == 0)
                {
                    TempData["AlertMessage"] = "Check your Mail to get the Password....";
                    return RedirectToAction("Index");
                }
                // Only a positive result is a user id and starts the session. 0 gets the mail
                // notice, and negative values get the invalid-credentials message.
                if (i > 0)
                {
                    Session["Id"] = i;
                }

                return RedirectToAction("Index");

            }
            else
            {
                TempData["AlertMessage"] = "Inavlid Input or Some fields are missing....";
                return RedirectToAction("Index");
            }
        }
        public ActionResult logout()
        {
            // With no session entry, Convert.ToInt32(null) gives 0, so logout is still called,
            // with id 0.
            repository.logout(Convert.ToInt32(Session["Id"]));
            Session["Id"] = null;
            return RedirectToAction("Index");
        }
        public JsonResult  CheckUsername()
        {
            string username = Request["username"];
            if (repository.CheckUsernameU(username) == 0)
            {
                
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }

    }
}
