<%@ Application Inherits="XsltViewEngine.MvcApplication" %>
