/*
 * Renders a view by loading the XSLT file at its virtual path and applying it to the XML in
 * ViewData["data"], writing straight to the output writer.
 */
using System.IO;
using System.Xml.Linq;
using System.Xml.Xsl;
using System.Web;
using System.Web.Mvc;

namespace XsltViewEngine
{
  public class XsltView : IView
  {
    private readonly string _path;

    public XsltView(string path) 
    {
      this._path = path;
    }

    public void Render(ViewContext viewContext, TextWriter writer)
    {
      var theXsltPath = viewContext.HttpContext.Server.MapPath(this._path);
      // The value must be an XElement for this cast; if it is absent, an empty document is
      // transformed.
      var theXmlText = viewContext.ViewData["data"] != null ? ((XElement)viewContext.ViewData["data"]).ToString() : "";
      var theXDocument = theXmlText != "" ? XDocument.Parse(theXmlText) : new XDocument();
      var theXsltCommand = new XslCompiledTransform();
      theXsltCommand.Load(theXsltPath);
      theXsltCommand.Transform(theXDocument.CreateReader(), null, writer);
    }
  }
}
