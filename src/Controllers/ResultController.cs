/*
 * Shows the results page built by the result repository when a user or admin session exists.
 * Without either, the visitor lands on the home page with a login notice.
 */
using MvcApplication4.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication4.Controllers
{
    public class ResultController : Controller
    {
        private IResultRepository repository;
        public ResultController(IResultRepository repo)
        {
            repository = repo;

        }
        public ActionResult resu()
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
