/*
 * Picks the date used to sort gallery items: photos use CreatedOn, other media use CreatedAt, and
 * null media gives null.
 */
using System;
using LanvaNix.Services.Models;

namespace LanvaNix.ExtensionMethods
{
    public static class GalleryExtensions
    {
        public static DateTime? GetSortByDate(this TeamGalleryMedia teamGallery)
        {
            if (teamGallery is TeamGalleryPhoto photo)
            {
                return photo.CreatedOn;
            }
            return teamGallery?.CreatedAt;
        }
    }
}
