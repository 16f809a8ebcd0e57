/*
 * Sets up the application at startup by registering the XSLT view engine, a global error filter
 * and the default route.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace XsltViewEngine
{
  public class MvcApplication : System.Web.HttpApplication
  {
    public static void RegisterGlobalFilters(GlobalFilterCollection filters)
    {
      filters.Add(new HandleErrorAttribute());
    }

    public static void RegisterRoutes(RouteCollection routes)
    {
      routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
      routes.MapRoute(
        "Default",
        "{controller}/{action}/{id}",
        new { controller = "Home", action = "Index", id = UrlParameter.Optional }
      );
    }

    protected void Application_Start()
    {
      // Add appends to the engine list, so the built-in engines are searched before the XSLT
      // templates.
      ViewEngines.Engines.Add(new XsltViewEngine());
      AreaRegistration.RegisterAllAreas();
      RegisterGlobalFilters(GlobalFilters.Filters);
      RegisterRoutes(RouteTable.Routes);
    }
  }
}
