/*
 * Thrown when ShouldOpenAppLink returns false. It carries the vetoed link for AppLinkError
 * handlers.
 */
using System;

namespace LanvaNix.Services.AppLinks.Models
{
  public class AppLinkOpenCancelledException : Exception
  {
    public AppLink CancelledAppLink { get; protected set; }

    public AppLinkOpenCancelledException(AppLink appLink)
    {
      CancelledAppLink = appLink;
    }
  }
}
