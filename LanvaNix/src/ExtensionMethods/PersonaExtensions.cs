/*
 * Formats Persona names for display and works out an age from a birth date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel.Communication;
using LanvaNix.Helpers;
using LanvaNix.Services.Model;

namespace LanvaNix.ExtensionMethods
{
    public static class PersonaExtensions
    {
        public static string ShortName(this Persona persona)
        {
            var nameParts = new List<string>();

            if (!string.IsNullOrWhiteSpace(persona?.FirstName))
                nameParts.Add(persona.FirstName.ToLower().CapitalizeFirstLetter());

            // The check and the text both use LastName.
            if (!string.IsNullOrWhiteSpace(persona?.LastName))
            {
                string last = string.Empty;

                // When a first name is present the last name shrinks to an initial, so JOHN and
                // smith give "John S."; a last name on its own is written out, as in "Smith".
                if (nameParts.Count > 0)
                    last = persona.LastName[0].ToString().ToUpper() + "."; // use initial
                else
                    last = persona.LastName.ToLower().CapitalizeFirstLetter();

                nameParts.Add(last);
            }

            // A null persona, or one with no usable names, yields an empty string.
            return string.Join(" ", nameParts.ToArray());
        }

        public static string FullName(this Persona persona)
        {
            var nameParts = new List<string>();

            // Parts are kept as stored, with no case change, and blank parts are skipped so no
            // double spaces appear.
            if (!string.IsNullOrWhiteSpace(persona.FirstName))
                nameParts.Add(persona.FirstName);

            if (!string.IsNullOrWhiteSpace(persona.MiddleName))
                nameParts.Add(persona.MiddleName);

            if (!string.IsNullOrWhiteSpace(persona.LastName))
                nameParts.Add(persona.LastName);

            return string.Join(" ", nameParts.ToArray());
        }

        public static int CalculateAge(this DateTime dateOfBirth)
        {
            DateTime today = DateTime.Today;
            int age = today.Year - dateOfBirth.Year;

            // Subtracting years alone overcounts while this year's birthday is still ahead:
            // someone born in June and checked in March gets the year difference minus one.
            if (dateOfBirth.Date > today.AddYears(-age))
                age--;

            return age;
        }
    }
}
