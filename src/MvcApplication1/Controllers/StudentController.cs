using MvcApplication1.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace MvcApplication1.Controllers
{
    public class StudentController : Controller
    {
        private static int rollNo;
        private Istudent o;
        public StudentController(Istudent i)
        {
            o = i;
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
                o.register(s);
                return RedirectToAction("viewslip");
            }
            return View(s);
        }

        public JsonResult Checkuser()
        {
            try
            {
                string name = Request["name"];
                o.checkUser(name);
                return Json(true, JsonRequestBehavior.AllowGet);
                
            }
            catch
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }
        public ActionResult rollno()
        {
            ViewBag.rol = System.Threading.Interlocked.Increment(ref rollNo);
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
                o.search(name);
                return Json(true, JsonRequestBehavior.AllowGet);

            }
            catch
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }
        
    }
}
