/*
 * Registers all MVC areas and then the application's URL routes once, when the web application
 * starts.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;


namespace InfragisticsMvcApp1
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();            
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
