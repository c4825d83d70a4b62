<%@ Application Inherits="Dalvovia.Web.MvcApplication" %>
