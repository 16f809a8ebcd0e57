using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using Xunit;

namespace XsltViewEngine.Tests
{
  /// <summary>
  /// Deriving from MarshalByRefObject lets the test call Get across the app domain boundary, so the
  /// request runs inside the hosted site.
  /// </summary>
  public class Host : MarshalByRefObject
  {
    public string Get(string page)
    {
      var theWriter = new StringWriter();
      HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, "", theWriter));
      return theWriter.ToString();
    }
  }

  public class TestEngine : XsltViewEngine
  {
    public HashSet<string> Files = new HashSet<string>();

    protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
    {
      // Only paths added to Files count as existing, so each test decides which candidate lookup
      // succeeds.
      return this.Files.Contains(virtualPath);
    }
  }

  public class TestServer : HttpServerUtilityBase
  {
    public override string MapPath(string path)
    {
      return Path.GetFullPath("../../../../src" + path.Substring(1));
    }
  }

  public class TestHttpContext : HttpContextBase
  {
    public override HttpServerUtilityBase Server { get { return new TestServer(); } }
  }

  public class Tests
  {
    [Fact]
    public void TodoPageListsEveryTodo()
    {
      var theSite = Path.GetFullPath("../../../../src");
      var theAssembly = typeof(Host).Assembly.Location;
      // The hosted domain loads Host from the site's bin folder, so the test assembly is copied
      // there, overwriting any older copy.
      File.Copy(theAssembly, Path.Combine(theSite, "bin", Path.GetFileName(theAssembly)), true);
      var theHost = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", theSite);
      var theHtml = theHost.Get("Todo");
      foreach (var theTodo in new TodoRepo().GetAll().Elements())
      {
        foreach (var theAttribute in theTodo.Attributes())
        {
          Assert.Contains("<td>" + theAttribute.Value + "</td>", theHtml);
        }
      }
    }

    [Fact]
    public void FindViewSearchesTheLocationsInOrder()
    {
      // The null cache makes each FindView call probe FileExists again instead of reusing an
      // earlier result.
      var theEngine = new TestEngine { ViewLocationCache = DefaultViewLocationCache.Null };
      var theRouteData = new RouteData();
      theRouteData.Values["controller"] = "Todo";
      var theContext = new ControllerContext { RouteData = theRouteData };

      var theMissing = theEngine.FindView(theContext, "Index", null, false);
      Assert.Null(theMissing.View);
      // Every .xsl candidate comes before any .xslt one, and the controller folder comes before
      // Shared.
      Assert.Equal(new[] {
        "~/XSLTs/Todo/Index.xsl",
        "~/XSLTs/Shared/Index.xsl",
        "~/XSLTs/Todo/Index.xslt",
        "~/XSLTs/Shared/Index.xslt"
      }, theMissing.SearchedLocations);

      // Only the last candidate exists, so the lookup has to pass all four locations before it
      // finds a view.
      theEngine.Files.Add("~/XSLTs/Shared/Index.xslt");
      Assert.IsType<XsltView>(theEngine.FindView(theContext, "Index", null, false).View);
    }

    [Fact]
    public void RenderWithoutDataWritesAnEmptyPage()
    {
      var theContext = new ViewContext { HttpContext = new TestHttpContext(), ViewData = new ViewDataDictionary() };
      var theWriter = new StringWriter();
      new XsltView("~/XSLTs/Todo/Index.xsl").Render(theContext, theWriter);
      Assert.Equal("", theWriter.ToString());
    }
  }
}
