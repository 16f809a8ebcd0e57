using System;
using System.Web;
using System.Web.Mvc;

namespace XsltViewEngine.Controllers
{
  public class TodoController : Controller
  {
    public ActionResult Index()
    {
      var theTodoRepo = new TodoRepo();
      // XsltView reads only the "data" key and casts it to XElement.
      this.ViewData["data"] = theTodoRepo.GetAll();
      return View();
    }
    
  }
}
