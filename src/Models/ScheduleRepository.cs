using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// Builds the schedule page data and adds rows to the Teams table.
    /// </summary>
    public class ScheduleRepository : IScheduleRepository
    {
        //implementing the start function in IScheduleRepository interface and implementing it. 
        //The mama class contains all data that Schedule-Index view requires 
        public mama start()
        {
            // Each call opens its own context, which is disposed before the method returns.
            using (Database1Entities6 db = new Database1Entities6())
            {
                //The mama object that holds all the objects that view pages require
                mama ma = new mama();

                //adds list of main news wrapped together with the database to list
                List<MainN> main = db.MainNs.Select(x => x).ToList();
                //adds list of transfer news wrapped together with the database to list
                List<TransferN> trans = db.TransferNs.Select(x => x).ToList();
                // The batch counts here follow the same rules as in ResultRepository, so both
                // pages show the same numbers.
                Newss newss = new Newss();
                //mNew in newss object attribute is assigned main news objects
                newss.mNew = main;
                //tNew in newss object attribute is assigned transfer news objects
                newss.tNew = trans;
                //The total batch amount of result in database is here calculated and assigned 
                newss.resultBatch = db.res.Select(x => x).ToList().Count;
                //The total batch amount of schuedules in database is here calculated and assigned 
                newss.scheduleBatch = db.Teams.Select(x => x).ToList().Count / 2;
                //newss is assigned to mamaNews class in mama object which is returned
                ma.mamaNews = newss;
                //The teams records are here retrieved from the database
                List<Team> t = db.Teams.Select(x => x).ToList();
                //The venue records are here retrieved from the database
                List<MatchVenue> v = db.MatchVenues.Select(y => y).ToList();
                //TeamVenue object is created
                TeamVenue tr = new TeamVenue();
                //The team list is assigned in TeamVenue attibute 
                tr.teamList = t;
                //The venue list is assigned in TeamVenue  attribute
                tr.venueList = v;
                //newss is assigned to onjN attribute
                tr.onjN = newss;
                //tr object is assigned to mamaTvenue attribute in mama object created
                ma.mamaTvenue = tr;
                // Photos are loaded here as well because the shared layout needs photoList.
                ma.photoList = db.photos.Select(x => x).ToList();
                return ma;
            }
        }
        //implementing the addT function in IScheduleRepository interface and implementing it.
        //it adds new schedule to the records and save it with the help of the Id passed
        public void addT(Team t)
        {
            //it add new match to the schedule table
            using (Database1Entities6 db = new Database1Entities6())
            {
                // Adds a new row to Teams. Add does not check the Id, so a key that already exists
                // only fails when SaveChanges runs.
                db.Teams.Add(t);
                // Writes the row right away. Any database error passes up to the caller.
                db.SaveChanges();
            }
        }

    }
}
