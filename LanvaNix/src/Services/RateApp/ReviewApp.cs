/*
 * Exposes the RateAppService resolved once from the service locator as a static instance.
 */
using LanvaNix.Services.RateApp;
using Microsoft.Extensions.DependencyInjection;

namespace LanvaNix.Services.RateApp
{
  public static class ReviewApp
  {
    public static RateAppService Instance { get; } = Locator.GetService<RateAppService>();
  }
}
