using System.Web;
using System.Web.Mvc;

namespace Dalvovia.Web
{
    public static class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
            filters.Add(new ServerHeaderAttribute());
            // Both redirect filters are authorization filters and run in this order, so an
            // insecure request is redirected by the HTTPS check before the host check runs.
            filters.Add(new RequireHttpsAttribute());
            filters.Add(new RequireWwwAttribute());
        }
    }

    /// <summary>
    /// HTTPS should be the standard now.  This redirects if the request is not coming in as HTTPS.
    /// </summary>
    public class RequireHttpsAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            if (filterContext.HttpContext.Request.IsSecureConnection) return;

            // The redirect target always uses the fixed www host, so this one hop also fixes a
            // bare host; RawUrl keeps the path and query string.
            var destinationUrl = "https://www.sample-company.example" + filterContext.HttpContext.Request.RawUrl;

            filterContext.Result = new RedirectResult(destinationUrl, permanent: true);
        }
    }

    /// <summary>
    /// Require the www host for all traffic so we don't end up with split results on searches, etc
    /// </summary>
    public class RequireWwwAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            // An empty host cannot be compared, so the request continues without a redirect.
            if (string.IsNullOrEmpty(filterContext.HttpContext.Request.Url.Host))
                return;

            // Any host beginning with "www" passes, including other domains, so only hosts without
            // that prefix are redirected.
            if (filterContext.HttpContext.Request.Url.Host.StartsWith("www"))
                return;

            var destinationUrl = "https://www.sample-company.example" + filterContext.HttpContext.Request.RawUrl;

            filterContext.Result = new RedirectResult(destinationUrl, permanent: true);
        }
    }

    /// <summary>
    /// Removes the Server header so responses do not name the server software.
    /// </summary>
    public class ServerHeaderAttribute : ActionFilterAttribute
    {
        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
            filterContext.HttpContext.Response.Headers.Remove("Server");
        }
    }
}
