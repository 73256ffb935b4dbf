/*
 * Configures the web application at startup by registering Web API settings, global MVC filters
 * and routes, and calls NinjectWebCommon.Stop when the application ends.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;

namespace MvcApplication1
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            WebApiConfig.Register(GlobalConfiguration.Configuration);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }

        protected void Application_End()
        {
            App_Start.NinjectWebCommon.Stop();
        }
    }
}
