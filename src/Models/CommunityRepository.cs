/*
 * Builds the page model for the community view. It loads all main and transfer news, counts the
 * result rows and halves the team count. Everything goes into one Newss, which the commu section
 * and the mama share, and every photo row is added.
 */
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System;
namespace MvcApplication4.Models
{
    public class CommunityRepository : ICommunityRepository
    {
        public mama start()
        {

            using (var entity = new Database1Entities6())
            {
            var n = entity.MainNs.Select(x => x).ToList();

            var t = entity.TransferNs.Select(x => x).ToList();
            Newss newss = new Newss { mNew = n, tNew = t };
            newss.resultBatch = entity.res.Select(x => x).ToList().Count;
            // Integer division drops the remainder, so 7 teams gives 3.
            newss.scheduleBatch = (entity.Teams.Select(x=>x).ToList().Count)/2;

            commu cm=new commu();

            cm.onjN = newss;

            mama obj = new mama { mamaCommu =cm,mamaNews = newss };
            obj.photoList = entity.photos.Select(x => x).ToList();
            return obj;
            }
        }
    }
}
