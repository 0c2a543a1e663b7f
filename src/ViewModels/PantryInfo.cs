/*
 * Holds the text and counts for the pantry header: a fixed title and subtitle, today's date, and
 * product totals that start at zero until something sets them.
 */
using Microsoft.Maui.Controls;
using System;

namespace HomePantry.ViewModels
{
    /// <summary>
    /// Model informacji o spiżarni
    /// </summary>
    public class PantryInfo
    {
        /// <summary>
        /// Tytuł aplikacji
        /// </summary>
        public string AppTitle { get; set; } = "🏠 Domowa spiżarnia";
        public string Subtitle { get; set; } = "Twoja wirtualna spiżarnia - zawsze pod ręką!";
        /// <summary>
        /// Set once when the object is created, using Polish culture for full day and month names,
        /// so it does not roll over at midnight.
        /// </summary>
        public string CurrentDate { get; set; } = DateTime.Now.ToString("dddd, d MMMM yyyy", new System.Globalization.CultureInfo("pl-PL"));
        public int TotalProducts { get; set; } = 0;
        public int ExpiredProducts { get; set; } = 0;
    }
}
