/*
 * Serves the home page and the data calls of the Telerik grids. Index puts the restaurant list in
 * ViewData, picks the first restaurant's ID, and stores that restaurant's reviews as the grid's
 * first rows. The two GridAction methods return the restaurants, or one restaurant's reviews,
 * wrapped in a GridModel.
 */
using System.Linq;
using System.Collections.Generic;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using TelerikMVCTestRazor;

namespace TelerikMVCTestRazor.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewData["RestauarantsList"] = Restaurant.getRestaurants();

            // First throws on an empty list; with the current data it picks ID 1, so the first
            // reviews shown are review 3 only.
            var selectedRestaurantID = Restaurant.getRestaurants().First().RestaurantID;
            ViewData["id"] = selectedRestaurantID;
            ViewData["ReviewsGrid"] = GetReviewsByRestaurantID(selectedRestaurantID);

            return View();
        }

        IEnumerable<Review> GetReviewsByRestaurantID(int? selectedRestaurantID)
        {
            // Compares nullable IDs, so passing null would match only reviews whose RestaurantID
            // is also null.
            return Review.getReviews().Where(r=>r.RestaurantID == selectedRestaurantID);
        }

        [GridAction]
        public ActionResult _SelectAjaxEditing()
        {
            return View(new GridModel<Restaurant>
            {
                Data = Restaurant.getRestaurants()
            });
        }

        [GridAction]
        public ActionResult _SelectAjaxEditing_Reviews(string RestaurantID)
        {
            // int.Parse throws on a null or non-numeric RestaurantID; for example, "2" yields
            // review 4.
            return View(new GridModel<Review>
            {
                Data = this.GetReviewsByRestaurantID(int.Parse(RestaurantID))
            });
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
