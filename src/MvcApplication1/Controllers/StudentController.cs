/*
 * Drives the student side. register validates a posted Student, keeps it in session under
 * userProfile, saves it through the injected Istudent and redirects to viewslip. rollno later
 * reads that session entry back and pairs it with a number from a counter shared by all requests.
 * Checkuser and search answer with JSON true when Istudent finds a student of the given name and
 * false when the lookup throws.
 */
using MvcApplication1.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication1.Controllers
{
    public class StudentController : Controller
    {
        /// <summary>
        /// Static, so it is shared by every controller instance and user and starts again from zero
        /// when the application restarts. Interlocked.Increment in rollno keeps concurrent calls
        /// from getting the same value: the first call yields 1, the next 2.
        /// </summary>
        private static int rollNo;
        private Istudent student;
        public StudentController(Istudent student)
        {
            this.student = student;
        }
        // GET: Student
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult save()
        {
            return RedirectToAction("index");
        }
        
        
        public ActionResult contactUs()
        {
            return View();
        }

        public ActionResult merit()
        {
            return View();
        }
        public ActionResult register()
        {
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken()]
        public ActionResult register(Student s)
        {
            if(ModelState.IsValid)
            {
                Session["userProfile"] = s;
                student.register(s);
                return RedirectToAction("viewslip");
            }
            return View(s);
        }

        public JsonResult Checkuser()
        {
            try
            {
                string name = Request["name"];
                // The returned Student is discarded. Only whether the lookup throws, as First does
                // when nothing matches, decides the JSON answer.
                student.checkUser(name);
                return Json(true, JsonRequestBehavior.AllowGet);
                
            }
            catch
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }
        public ActionResult rollno()
        {
            ViewBag.rollNo = System.Threading.Interlocked.Increment(ref rollNo);
            Student s = (Student)Session["userProfile"];
            return View(s);
            
        }
        public ActionResult viewslip()
        {
            return View();
        }
        public ActionResult search()
        {
            try
            {
                string name = Request["name"];
                student.search(name);
                return Json(true, JsonRequestBehavior.AllowGet);

            }
            catch
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }
        
    }
}
