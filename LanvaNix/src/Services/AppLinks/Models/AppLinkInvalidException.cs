/*
 * Thrown when a URI string is blank or lacks a scheme or authority.
 */
using System;

namespace LanvaNix.Services.AppLinks.Models
{
  public class AppLinkInvalidException : Exception
  {
    public AppLinkInvalidException()
    {
    }

    public AppLinkInvalidException(string message) : base(message)
    {
    }
  }
}
