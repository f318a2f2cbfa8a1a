/*
 * Holds a review's ID, optional rating, description and the ID of its restaurant. A static method
 * supplies fixed sample reviews. The controller filters them by RestaurantID to show the reviews
 * of one restaurant.
 */
using System.Collections.Generic;

namespace TelerikMVCTestRazor
{
    public class Review
    {
        public Review() { }

        /// <summary>
        /// Returns a new list on each call: review 3 belongs to restaurant 1, and review 4 to
        /// restaurant 2.
        /// </summary>
        public static List<Review> getReviews() {
            List<Review> reviews = new List<Review>();
            reviews.Add(new Review() { RestaurantReviewID = 3, RestaurantID = 1, Description = "Good, but small portions.", Rating = 5 });
            reviews.Add(new Review() { RestaurantReviewID = 4, RestaurantID = 2, Description = "Soup and salad is a good deal.", Rating = 7 });
            return reviews;
        }

        private int _RestaurantReviewID;
        public int RestaurantReviewID
        {
            get { return this._RestaurantReviewID; }
            set { this._RestaurantReviewID = value; }
        }
        /// <summary>
        /// Nullable, so a review may have no rating.
        /// </summary>
        private int? _Rating;        
        public int? Rating
        {
            get { return this._Rating; }
            set { this._Rating = value; }
        }
        private string _Description;
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }
        /// <summary>
        /// Nullable, so when the controller compares it with a restaurant ID, a review with a null
        /// value matches no real ID.
        /// </summary>
        private int? _RestaurantID;
        public int? RestaurantID
        {
            get { return this._RestaurantID; }
            set { this._RestaurantID = value; }
        }
    }
}
