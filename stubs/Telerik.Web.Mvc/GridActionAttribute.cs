// Stand-in for the Telerik Extensions for ASP.NET MVC, which no registry serves: sends the model that
// the action hands to View(...) back to the grid as JSON, for GET and POST alike.
using System.Web.Mvc;

namespace Telerik.Web.Mvc
{
    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var view = filterContext.Result as ViewResultBase;
            if (view != null)
                filterContext.Result = new JsonResult { Data = view.ViewData.Model, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }
    }
}
