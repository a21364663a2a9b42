/*
 * Serves the video pages. All nine actions pass the same model from repository.start() and differ
 * only in the view that MVC picks by action name, so a new page needs just another action and its
 * view. No session is checked.
 */
using MvcApplication4.Models;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication4.Controllers
{
    public class VideoController : Controller
    {
        private IVideoRepository repository;
        public VideoController(IVideoRepository repo)
        {
            repository = repo;

        }
        public ActionResult mera()
        {
            return View(repository.start());
        }
        public ActionResult vid()
        {
            return View(repository.start());
        }
        public ActionResult vid1()
        {
            return View(repository.start());
        }
        public ActionResult vid2()
        {
            return View(repository.start());
        }
        public ActionResult vid3()
        {
            return View(repository.start());
        }
        public ActionResult vid4()
        {
            return View(repository.start());
        }
        public ActionResult vid5()
        {
            return View(repository.start());
        }
        public ActionResult vid6()
        {
            return View(repository.start());
        }
        public ActionResult vid7()
        {
            return View(repository.start());
        }
    }
}
