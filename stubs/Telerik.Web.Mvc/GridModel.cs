// Stand-in for the Telerik Extensions for ASP.NET MVC, which no registry serves: the rows a grid shows.
using System.Collections.Generic;

namespace Telerik.Web.Mvc
{
    public class GridModel<T>
    {
        public IEnumerable<T> Data { get; set; }
    }
}
