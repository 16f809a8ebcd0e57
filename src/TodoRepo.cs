using System.Xml.Linq;

namespace XsltViewEngine
{
  public class TodoRepo
  {
    public XElement GetAll()
    {
      var theXmlText = @"<todos>
                            <todo id=""1"" desc=""Complete writing article for my blog""  priority=""3"" target=""3/20/2012"" created=""3/18/2012"" />
                            <todo id=""2"" desc=""Consulat doctor for cold""  priority=""5"" target=""3/26/2012"" created=""3/18/2012"" />
                            <todo id=""3"" desc=""IT submits""  priority=""5"" target=""3/20/2012"" created=""3/18/2012"" />
                          </todos>";

      // The string is parsed on every call, so each caller gets its own tree.
      return XElement.Parse(theXmlText);
    }
  }
}
