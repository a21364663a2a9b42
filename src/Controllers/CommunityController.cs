/*
 * Shows the community page to anyone signed in as either a user (Session["Id"]) or an admin
 * (Session["Admin"]). Everyone else is sent to the home page with a notice that only logged-in
 * users may enter.
 */
using MvcApplication4.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication4.Controllers
{
    public class CommunityController : Controller
    {

        private ICommunityRepository repository;
        public CommunityController(ICommunityRepository repo)
        {
            repository = repo;

        }
        public ActionResult com()
        {
            if (Session["Id"] != null || Session["Admin"] != null)
            {
                return View(repository.start());
            }
            else
            {
                TempData["AlertMessage"] = "Only login users ....";
                return RedirectToAction("../Home/Index");

            }
        }
    }
}
