/*
 * Holds a restaurant's ID, name, optional creation date and description. A static method supplies
 * a fixed list of sample restaurants. The controller reads that list to fill the page and the
 * grid.
 */
using System;
using System.Collections.Generic;

namespace TelerikMVCTestRazor
{
    public class Restaurant
    {
        public Restaurant() { }
        /// <summary>
        /// Builds a new list on every call, so edits to the returned objects are lost by the next
        /// call. It holds IDs 1 and 2, in that order.
        /// </summary>
        public static List<Restaurant> getRestaurants() 
        {
            List<Restaurant> restaurants = new List<Restaurant>();
            restaurants.Add(new Restaurant() { Name = "Applebees", RestaurantID = 1, Description = "A descent family restaurant." });
            restaurants.Add(new Restaurant() { Name = "The Olive Garden", RestaurantID = 2, Description = "Italian restaurant chain." });
            return restaurants;
        }
        private int _RestaurantID;
        public int RestaurantID
        {
            get { return this._RestaurantID; }
            set { this._RestaurantID = value; }
        }
        private string _Name;
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
        /// <summary>
        /// Nullable and never set by getRestaurants, so it stays null for both entries.
        /// </summary>
        private DateTime? _DateCreated;
        public DateTime? DateCreated
        {
            get { return this._DateCreated; }
            set { this._DateCreated = value; }
        }
        private string _Description;
        public string Description
        {
            get { return this._Description; }
            set { this._Description = value; }
        }

    }
}
