/*
 * Registers one route: a bare URL reaches Student's Index action, and the id segment is optional.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace MvcApplication1
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Student", action = "Index", id = UrlParameter.Optional });
        }
    }
}
