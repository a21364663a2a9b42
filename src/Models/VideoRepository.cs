using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// Builds the data for the video gallery pages.
    /// </summary>
    public class VideoRepository : IVideoRepository
    {
        public mama start()
        {
            using (Database1Entities6 db = new Database1Entities6())
            {
                //adds list of main news wrapped together with the database to list
                List<MainN> main = db.MainNs.Select(x => x).ToList();
                //adds list of transfer news wrapped together with the database to list
                List<TransferN> trans = db.TransferNs.Select(x => x).ToList();
                //Newss is a class that has attributes for both main and transfer news. 
                //The total batch amount of result in database is here calculated and assigned 
                //The total batch amount of schuedules in database is here calculated and assigned 
                Newss newss = new Newss();
                newss.mNew = main;
                newss.tNew = trans;
                newss.resultBatch = db.res.Select(x => x).ToList().Count;
                // Integer division rounds down, matching the other repositories.
                newss.scheduleBatch = db.Teams.Select(x => x).ToList().Count / 2;
                //The mama object that holds all the objects that view pages require
                mama ma = new mama();
                //adds list of photos wrapped together with the database to list
                ma.photoList = db.photos.Select(x => x).ToList();
                // Photos and videos are both loaded in full with no paging.
                ma.videoList = db.videos.Select(x => x).ToList();
                //newss is assigned to mamaNews class in mama object
                ma.mamaNews = newss;
                return ma;
            }
        }
    }
}
