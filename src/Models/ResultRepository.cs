using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MvcApplication4.Models
{
    /// <summary>
    /// Builds the data for the results pages from one context. Every table it reads is loaded in
    /// full on each call.
    /// </summary>
    public class ResultRepository : IResultRepository
    {
        //implementing the start function in IResultRepository interface and implementing it. 
        //The mama class contains all data that Results-Index view requires 
        public mama start()
        {
            // All lists are materialized with ToList before the context is disposed, so the view
            // gets plain in-memory lists.
            using (Database1Entities6 db = new Database1Entities6())
            {
                mama ma = new mama();
                //adds list of photos wrapped together with the database to list
                ma.photoList = db.photos.Select(x => x).ToList();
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
                // Counts result rows by loading the whole table into memory first. An empty table
                // gives 0.
                newss.resultBatch = db.res.Select(x => x).ToList().Count;
                // Integer division by 2 rounds down. With 7 team rows this gives 3, and with 1 row
                // it gives 0.
                newss.scheduleBatch = db.Teams.Select(x => x).ToList().Count / 2;
                //newss is assigned to mamaNews class in mama object which is returned
                ma.mamaNews = newss;
                //The results records are here retrieved from the database
                List<re> results = db.res.Select(x => x).ToList();
                //An empty list of strings is here created
                List<string> names = new List<string>();
                //the results list is here iterated for retrieval of the respective team's name 
                //for the teamId that each of the result objects has.
                //iteration is required to add backs the appropriate team names after submission of result form
                for (int i = 0; i < results.Count; i++)
                {
                    // Runs one extra query per result row, so the page cost grows with the number
                    // of results.
                    int teamI = results[i].TeamId;
                    // The lookup is by primary key, so it matches at most one team.
                    Team t = db.Teams.FirstOrDefault(x => x.Id == teamI);
                    // A result whose team is gone adds no name. After that, names no longer line
                    // up index-for-index with resultList.
                    if (t != null)
                    {
                        //each team name is added to the empty list of strings
                        names.Add(t.name);
                    }
                }
                //Teamresult object is created
                Teamresult tre = new Teamresult();
                //resultList attribute is assigned results result objects
                tre.resultList = results;
                //names attribute is assigned the team names of the result objects
                tre.names = names;
                //Teamresult object news attibute is assigned the newss object holding all news
                tre.onjN = newss;
                //Teamresult object teams attibute is assigned a list of all team objects
                tre.teamList = db.Teams.Select(x => x).ToList();
                // The same newss object is shared by mamaNews and the onjN of the Teamresult.
                ma.mamaTresult = tre;
                return ma;
            }
        }
    }
}
