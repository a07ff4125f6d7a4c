/*
 * Sets up URL routing: .axd resource requests skip routing, and other paths map to controller,
 * action and optional id.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace InfragisticsMvcApp1
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // With these defaults an empty path reaches HomeController.Index.
            routes.MapRoute(
                name: "Default",  // Route name.
                url: "{controller}/{action}/{id}",  // URL with parameters.
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults.
            );
        }
    }
}
