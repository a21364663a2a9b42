/*
 * Serves the admin panel's data. Every public method opens its own Database1Entities6 context in a
 * using block, reads or changes rows and disposes the context, so the class keeps no state and the
 * entities it returns are used after their context is gone. Page methods build a mama model
 * holding the full admin list and the admin picked by adminId, plus photos, videos, users or user
 * counts as the page needs. Account methods report through integers, mostly 0 for success and -1
 * for refusal, while signIn returns the admin's Id. Sign-in and sign-out set Admin.status to
 * "active" or "inactive".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Net.Mail;
      

namespace MvcApplication4.Models
{
    public class AdminPanelRepository : IAdminPanelRepository
    {
            /// <summary>
            /// Loads everything the main admin page shows from one context: all admins, the admin
            /// whose Id is adminId as profile (null when none matches, with no check here), the
            /// number of users whose gender is "Male", the number whose status is "active", and the
            /// full photo, video and user lists. Each ToList or Count runs its own query before the
            /// context is disposed.
            /// </summary>
            public mama main(int adminId)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {

                    List<Admin> list = db.Admins.Select(x => x).ToList();
                    ProAdmin proa = new ProAdmin();
                    proa.list = list;
                    proa.profile = db.Admins.FirstOrDefault(x => x.Id == adminId);
                    mama ss = new mama();
                    ss.gend=db.Users.Select(x=>x).Where(x=>x.gender.Equals("Male")).Count();
                    ss.active = db.Users.Select(x => x).Where(x => x.status.Equals("active")).Count();
                    ss.photoList = db.photos.Select(x => x).ToList();
                  ss.videoList=db.videos.Select(x=>x).ToList();
                  ss.mamaPro = proa;
                  ss.UserListForAdmin = db.Users.Select(x => x).ToList();
                    return ss;
                    
                }
            }
        
            // SIGN UP 

            public int signUp(Admin admin)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // A taken username gives -1 before anything is added. Otherwise the caller's
                    // Admin object itself is added and saved, and 0 is returned.
                    Admin u = db.Admins.FirstOrDefault(x => x.username == admin.username);

                    if (u != null)
                    {
                        return -1;
                    }
                    //adding the data to the DATABASE USING LINQ.
                    
                    db.Admins.Add(admin);
                    // Validation errors raised by SaveChanges are not caught here and reach the
                    // caller unchanged.
                    db.SaveChanges();
                    return 0;

                }

            }

            //FOR SIGN-IN

            public int signIn(mama m, string button)
            {
                // The button value chooses between two paths. The value 4 mails the stored
                // password to the admin's email and returns 0. Any other number checks the
                // password, marks the admin "active" and returns its Id. An unknown username gives
                // -1 on both paths, and so does a wrong password.
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // Convert.ToInt32 turns a null button into 0, so a missing button field takes
                    // the normal sign-in path, while non-numeric text throws FormatException.
                    if (Convert.ToInt32(button) == 4)
                    {
                        Admin k = db.Admins.FirstOrDefault(x => x.username == m.admin.username);
                        if (k == null)
                        {
                            return -1;
                        }
                        //Sending Email .
                        MailMessage mail = new MailMessage();
                        mail.To.Add(k.email);
                        mail.From = new MailAddress("noreply@mail.example");
                        mail.Subject = "Login Password";
                        mail.Body = "Your Password is " + k.password + ". You are The Admin. It was my decision to make you an admin. Don't make me regret this. So be a professional and take you responsibilities seriously. From now on don't make this type of stupid mistake." + Environment.NewLine + "Regards: Sam Carter";
                        mail.IsBodyHtml = true;
                        // The parameterless SmtpClient takes its host and port from the system.net
                        // mail settings in configuration. Only the credentials are set here.
                        SmtpClient smtp = new SmtpClient();
                        smtp.UseDefaultCredentials = false;
                        smtp.Credentials = new System.Net.NetworkCredential("noreply@mail.example", System.Web.Configuration.WebConfigurationManager.AppSettings["NoreplyMailPassword"]);// the sender's password is set in Web.config
                        // Send is synchronous, so the request waits on the SMTP server, and a send
                        // failure throws out of signIn.
                        smtp.Send(mail);
                        smtp.Dispose();
                        mail.Dispose();
                        return 0;
                       
                    }

                    Admin u = db.Admins.FirstOrDefault(x=>x.username == m.admin.username );
                    if (u == null)
                    {
                        return -1;
                    }
                    // Plain string equality, so the comparison is case-sensitive. On success the
                    // status becomes "active", which signOut later reverses.
                    if (u.password == m.admin.password)
                    {
                        u.status = "active";
                        db.SaveChanges();
                        return u.Id;
                    }
                    else
                    {
                        return -1;
                    }
                    
                }

            }
            public void signOut(int id)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {

                    // An unknown id is ignored without error. Otherwise the status is set to
                    // "inactive", the counterpart of signIn.
                    Admin u = db.Admins.FirstOrDefault(x => x.Id == id);
                    if (u == null)
                        return;
                    u.status = "inactive";
                    db.SaveChanges();
                }
            }

            //FOR ASSINGING information to database USING LINQ.
            public int change(Admin a, string newP, string conP)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // The password changes only when the username exists, a.password equals the
                    // stored password and newP equals conP. All three refusals return -1, so the
                    // return value alone does not say which check failed, and success returns 0.
                    // Two null strings compare equal, so a null pair passes the last check.
                    Admin u = db.Admins.FirstOrDefault(x => x.username == a.username);
                    if (u == null)
                    {
                        return -1;
                    }
                    if (u != null)
                    {
                        if (u.password == a.password)
                        {
                            if (newP == conP)
                            {
                                
                                u.password = conP;
                                db.SaveChanges();
                                return 0;
                            }
                            return -1;
                        }
                        return -1;
                    }
                    return -1;

                }

            }

            public mama adminNews(int adminId)
            {
                // Returns a mama with only mamaPro assigned. When adminId matches no admin, it
                // returns a new mama with nothing assigned.
                using (Database1Entities6 db = new Database1Entities6())
                {
                    List<Admin> list = db.Admins.Select(x => x).ToList();
                    ProAdmin proa = new ProAdmin();
                    proa.list = list;
                    proa.profile = db.Admins.FirstOrDefault(x => x.Id == adminId);
                    if (proa.profile != null)
                    {
                        mama ss = new mama();
                       
                        ss.mamaPro = proa;
                    
                        return ss;
                    }
                    else
                    {
                        return new mama();
                    }

                }
            }

            public void MnewNewsI(MainN n, string imgPath)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {

                    // Overwrites every field of the MainN row with the same tickerNo, taking
                    // imgPath from the separate argument. The row must already exist: t is not
                    // null-checked, so an unknown tickerNo throws NullReferenceException at the
                    // first assignment.
                    MainN t = db.MainNs.FirstOrDefault(x => x.tickerNo == n.tickerNo);
                    t.tickerNo = n.tickerNo;
                    t.heading = n.heading;
                    t.Description = n.Description;
                    t.detail = n.detail;
                    t.imgPath = imgPath;
                    try
                    {
                        db.SaveChanges();
                    }
                    catch (DbEntityValidationException dbEx)
                    {
                        // Each validation error wraps the exception before it. With errors E1 then
                        // E2, the thrown exception is an InvalidOperationException for E2 whose
                        // inner exception is the one for E1, whose inner exception is the original
                        // DbEntityValidationException. Each message is the entity's ToString, a
                        // colon and the error text.
                        Exception raise = dbEx;
                        foreach (var validationErrors in dbEx.EntityValidationErrors)
                        {
                            foreach (var validationError in validationErrors.ValidationErrors)
                            {
                                string message = string.Format("{0}:{1}",
                                    validationErrors.Entry.Entity.ToString(),
                                    validationError.ErrorMessage);
                                // raise a new exception nesting
                                // the current instance as InnerException
                                raise = new InvalidOperationException(message, raise);
                            }
                        }
                        throw raise;
                    }
                }

            }

            public void TnewNewsI(TransferN n)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // Replaces date, news and detail of the TransferN row with n.Id. The row must
                    // exist, and validation errors from SaveChanges surface unwrapped, unlike in
                    // MnewNewsI.
                    TransferN tt = db.TransferNs.FirstOrDefault(x => x.Id == n.Id);
                    tt.date = n.date;
                    tt.news = n.news;
                    tt.detail = n.detail;
                    db.SaveChanges();
                }

            }

            public void MeditNewsI(MainN n)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {

                    // This is a partial update: a null or empty field in n keeps the stored value,
                    // so a form that fills only heading changes only heading. imgPath is never
                    // touched here. An unknown tickerNo throws at the first assignment that runs;
                    // if every field is empty, t is never dereferenced and the save has nothing to
                    // write.
                    MainN t = db.MainNs.FirstOrDefault(x => x.tickerNo == n.tickerNo);
                    if (!string.IsNullOrEmpty(n.heading))
                    {
                        t.heading = n.heading;
                    }
                    if (!string.IsNullOrEmpty(n.Description))
                    {
                        t.Description = n.Description;

                    }
                    if (!string.IsNullOrEmpty(n.detail))
                    {
                        t.detail = n.detail;
                    }
                    try
                    {
                        db.SaveChanges();
                    }
                    catch (DbEntityValidationException dbEx)
                    {
                        // Same error wrapping as in MnewNewsI.
                        Exception raise = dbEx;
                        foreach (var validationErrors in dbEx.EntityValidationErrors)
                        {
                            foreach (var validationError in validationErrors.ValidationErrors)
                            {
                                string message = string.Format("{0}:{1}",
                                    validationErrors.Entry.Entity.ToString(),
                                    validationError.ErrorMessage);
                                // raise a new exception nesting
                                // the current instance as InnerException
                                raise = new InvalidOperationException(message, raise);
                            }
                        }
                        throw raise;
                    }
                }
            }

            public void TeditNewsI( TransferN n)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {

                    // Same partial rule as MeditNewsI, applied to date, news and detail. date is a
                    // string here, so an empty date also leaves the stored one unchanged.
                    TransferN tt = db.TransferNs.FirstOrDefault(x => x.Id == n.Id);
                    if (!string.IsNullOrEmpty(n.date))
                    {
                        tt.date = n.date;
                    }
                    if (!string.IsNullOrEmpty(n.news))
                    {
                        tt.news = n.news;
                    }
                    if (!string.IsNullOrEmpty(n.detail))
                    {
                        tt.detail = n.detail;
                    }
                    db.SaveChanges();
                }
            }

            public mama editNewsPage(int adminId)
            {
                // Gives the admin list, the profile for adminId (null when absent) and all photos.
                // schedule, resul, photo and video below build the same three parts in the same
                // way.
                using (Database1Entities6 db = new Database1Entities6())
                {
                    List<Admin> list = db.Admins.Select(x => x).ToList();
                    ProAdmin proa = new ProAdmin();
                    proa.list = list;
                    proa.profile = db.Admins.FirstOrDefault(x => x.Id == adminId);

                    mama ss = new mama();
                    ss.mamaPro = proa;
                    ss.photoList = db.photos.Select(x => x).ToList();

                    return ss;
                }
            }

            public mama schedule(int adminId)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    List<Admin> list = db.Admins.Select(x => x).ToList();
                    ProAdmin proa = new ProAdmin();
                    proa.list = list;
                    proa.profile = db.Admins.FirstOrDefault(x => x.Id == adminId);

                    mama ss = new mama();
                    ss.mamaPro = proa;
                    ss.photoList = db.photos.Select(x => x).ToList();

                    return ss;
                }
            }


            public int deleteT(int id)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // Stages removal of the first re row with this TeamId, then of the team
                    // itself, and both go out in the single SaveChanges. That save runs only when
                    // the team exists. If it does not, -1 is returned and the staged removal is
                    // dropped with the disposed context, so the re row survives. Only one re row
                    // is removed, though addResul can create several per team.
                    re rw = db.res.FirstOrDefault(x => x.TeamId == id);
                    if (rw != null)
                        db.res.Remove(rw);
                    Team team = db.Teams.FirstOrDefault(x => x.Id == id);

                    if (team != null)
                    {
                        db.Teams.Remove(team);

                        db.SaveChanges();
                        return 0;
                    }

                    return -1;
                }
            }

            public mama resul(int adminId)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    List<Admin> list = db.Admins.Select(x => x).ToList();
                    ProAdmin proa = new ProAdmin();
                    proa.list = list;
                    proa.profile = db.Admins.FirstOrDefault(x => x.Id == adminId);

                    mama ss = new mama();
                    ss.photoList = db.photos.Select(x => x).ToList();
                    ss.mamaPro = proa;
                    return ss;

                }
            }

            public int addResul(re r)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // Needs an existing team and returns -1 otherwise. It always inserts a new
                    // row, with no check for a row this TeamId already has, so repeated calls
                    // leave several rows for one team.
                    Team f = db.Teams.FirstOrDefault(x => x.Id == r.TeamId);
                    if (f == null)
                    {
                        return -1;
                    }
                    else
                    {
                        re rw = new re();
                        rw.TeamId = f.Id;
                        rw.win = r.win;
                        rw.lose = r.lose;
                        rw.tie = r.tie;
                        // Points are 3 per win, minus 1 per loss, plus 1 per tie. For example, win
                        // 2, lose 1 and tie 1 give 6 - 1 + 1 = 6. The counts come from r, not from
                        // any stored row.
                        rw.points = (r.win * 3) + ((r.lose * -1)) + r.tie;
                        db.res.Add(rw);
                        db.SaveChanges();
                        return 0;
                    }
                }

            }

            public int updateR(re r)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {

                    // Returns 1 when a row was updated and 0 when the team or its row is missing,
                    // unlike the 0 and -1 codes of the other methods.
                    Team f = db.Teams.FirstOrDefault(x => x.Id == r.TeamId);
                    if (f != null)
                    {

                        re rw = db.res.FirstOrDefault(x => x.TeamId == r.TeamId);
                        if (rw == null)
                            return 0;
                        rw.TeamId = f.Id;
                        // Only counts above zero overwrite. A 0 or negative value keeps the stored
                        // count, so a count cannot be reset to 0 through this method.
                        if (r.win > 0)
                            rw.win = r.win;
                        if (r.lose > 0)
                            rw.lose = r.lose;
                        if (r.tie > 0)
                            rw.tie = r.tie;
                        // Points are recomputed from the merged stored values. For example, stored
                        // win 2, lose 1, tie 0 with r.win 3 and r.lose 0 become win 3, lose 1 and
                        // points 9 - 1 + 0 = 8.
                        rw.points = (rw.win * 3) + ((rw.lose * -1)) + rw.tie;
                        db.SaveChanges();
                        return 1;
                    }
                    return 0;
                }

            }

            public mama photo(int adminId)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    List<Admin> list = db.Admins.Select(x => x).ToList();
                    ProAdmin proa = new ProAdmin();
                    proa.list = list;
                    proa.profile = db.Admins.FirstOrDefault(x => x.Id == adminId);

                    
                    mama ss = new mama();
                    ss.mamaPro = proa;
                    ss.photoList = db.photos.Select(x => x).ToList();

                    return ss;
            

                }
            }

            public mama video(int adminId)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    List<Admin> list = db.Admins.Select(x => x).ToList();
                    ProAdmin proa = new ProAdmin();
                    proa.list = list;
                    proa.profile = db.Admins.FirstOrDefault(x => x.Id == adminId);
                    
                    mama ss = new mama();
                    ss.mamaPro = proa;
                    ss.photoList = db.photos.Select(x => x).ToList();

                    return ss;
                }
            }

            public void deleteU(string[] ids)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    if (ids == null)
                        return;


                    for (int i = 0; i < ids.Count(); i++)
                    {
                        // The id is parsed into a local before the query because LINQ to Entities
                        // cannot translate Convert.ToInt32 inside the lambda. A non-numeric entry
                        // throws FormatException, and a null entry becomes 0.
                        int id = Convert.ToInt32(ids[i]);
                        User user = db.Users.FirstOrDefault(x => x.Id == id);
                        if (user != null)
                            db.Users.Remove(user);
                        // Saving inside the loop commits each deletion on its own, so if a later
                        // id throws, the users removed before it stay deleted. Ids that match no
                        // user are skipped.
                        db.SaveChanges();

                    }



                }


            }

            public int deleteAdmi(string username)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {

                    // The username must match exactly. -1 means no admin had it.
                    Admin admin = db.Admins.FirstOrDefault(x => x.username == username);
                    if (admin != null)
                    {
                        db.Admins.Remove(admin);
                        db.SaveChanges();
                        return 0;
                    }

                    return -1;
                }

            }

            //FOR ASSINGING  V.PATH  TO THE DATABASE .
            public void uploadPhoto(int pos, string path)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {

                    // First, unlike FirstOrDefault, throws InvalidOperationException when no photo
                    // has Id pos, so pos must name an existing row. That row's path is replaced
                    // with the given string.
                    photo n = db.photos.First(x => x.Id == pos);
                    if (n != null)
                    {

                        n.path = path;

                        db.SaveChanges();
                    }

                }
            }

            public void uploadVideo(int pos, string path)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {

                    // As in uploadPhoto, pos must be an existing video Id. The stored urlstring
                    // receives path.
                    video n = db.videos.First(x => x.Id == pos);
                    if (n != null)
                    {

                        n.urlstring = path;

                        db.SaveChanges();
                    }

                }
            }

            public int CheckUsernameA(string username)
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // Returns 1 when the username is taken and 0 when it is free.
                    Admin admin = db.Admins.FirstOrDefault(x => x.username == username);
                    if (admin == null)
                    {
                        return 0;
                    }
                    else
                    {

                        return 1;
                    }

                }
            }

            //getingr USERS

            public List<User> getUserList()
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // ToList runs inside the using block, so the list is complete before the
                    // context is disposed.
                    return db.Users.Select(x => x).ToList();
                }
            }
            public List<Team> getTeamList()
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // With proxy creation off, the query returns plain entity instances rather
                    // than dynamic proxies, so no lazy loading is attempted on them once the
                    // context is gone.
                    db.Configuration.ProxyCreationEnabled = false;
                    return db.Teams.Select(x => x).ToList();
                }
            }
            public List<Admin> getAdminList()
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    return db.Admins.Select(x => x).ToList();
                }
            }

            public List<re> getResultList()
            {
                using (Database1Entities6 db = new Database1Entities6())
                {
                    // Plain instances rather than proxies, as in getTeamList.
                    db.Configuration.ProxyCreationEnabled = false;
                    return db.res.Select(x => x).ToList();
                }
            }
          
    }
}
