/*
 * Handles the admin side. CheckAdmin compares the posted name and password with what the injected
 * Iadmin returns, and on a match sets a non-persistent forms-authentication cookie. The
 * [Authorize] actions require that cookie to view a student application by id or to delete one.
 * The other actions only render views.
 */
using MvcApplication1.Models;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace MvcApplication1.Controllers
{
    public class AdminController : Controller
    {
        private Iadmin admin;
        Database1Entities4 dx = new Database1Entities4();
        public AdminController(Iadmin admin)
        {
            this.admin = admin;
        }
        // GET: Admin
        public ActionResult CheckAdmin()
        {
            string name = Request["Name"];
            string pass = Request["Password"];
            Admin ad = admin.checkAdmin(name);
            // For an unknown name Adminclass returns an Admin whose Name and Password are null.
            // The Name check is what rejects it, since a request with no Password field would
            // otherwise match the null Password.
            if (ad != null && ad.Name != null && ad.Password == pass)
            {
                FormsAuthentication.SetAuthCookie(name, false);
                return RedirectToAction("menu");
            }
            return RedirectToAction("index", "Student");
        }
        public ActionResult menu()
        {
            return View();
        }
        public ActionResult signin()
        {
            return View();
        }
        public ActionResult GetId()
        {
            return View();
        }
        [Authorize]
        public ActionResult viewapplication(int id)
        {
            Student st = admin.viewapplication(id);
            // Find returns null for an unknown id, so the admin is sent back to the id form.
            if (st != null)
                return View(st);
            else
                return RedirectToAction("GetId");
        }
        [Authorize]
        [HttpPost]
        [ValidateAntiForgeryToken()]
        public ActionResult deleteapplication()
        {
            Database1Entities4 db1 = new Database1Entities4();
            // The id comes from the posted ID form field and is parsed as an integer primary key.
            Student st = db1.Students.Find(int.Parse(Request["ID"]));
            db1.Students.Remove(st);
            db1.SaveChanges();
            return RedirectToAction("remove");
        }
        public ActionResult remove()
        {
            return View();
        }
        public ActionResult DeleteId()
        {
            return View();
        }
    }
}
