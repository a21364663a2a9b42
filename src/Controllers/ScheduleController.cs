/*
 * Shows the match schedule and lets signed-in users or admins add teams. Both actions accept
 * either kind of session. addTeam sends everyone back to sche, which redirects to the home page
 * when no one is signed in.
 */
using MvcApplication4.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication4.Controllers
{
    public class ScheduleController : Controller
    {
        private IScheduleRepository repository;
        public ScheduleController(IScheduleRepository repo)
        {
            repository = repo;

        }
        public ActionResult sche()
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
        [HttpPost]
        public ActionResult addTeam(mama m)
        {
            if (Session["Id"] == null && Session["Admin"] == null)
                return RedirectToAction("sche");
            // The team bound from the form is handed to addT with no checks here.
            repository.addT(m.team);
            return RedirectToAction("sche");

        }
    }
}
