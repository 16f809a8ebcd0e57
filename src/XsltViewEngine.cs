/*
 * Makes MVC resolve views to .xsl or .xslt files under ~/XSLTs, and wraps each match in an
 * XsltView.
 */
using System.Web;
using System.Web.Mvc;

namespace XsltViewEngine
{
  public class XsltViewEngine : VirtualPathProviderViewEngine
  {
    public XsltViewEngine()
    {
      // {1} is the controller name and {0} the view name; all .xsl paths are tried before any
      // .xslt path.
      this.ViewLocationFormats = new[] {
        "~/XSLTs/{1}/{0}.xsl",
        "~/XSLTs/Shared/{0}.xsl",
        "~/XSLTs/{1}/{0}.xslt",
        "~/XSLTs/Shared/{0}.xslt"
      };
      this.PartialViewLocationFormats = this.ViewLocationFormats;     
    }

    protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
    {
      return new XsltView(partialPath);
    }

    protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
    {
      return new XsltView(viewPath);
    }
    
  }
}
