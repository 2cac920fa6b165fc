using LanvaNix.Services.RateApp;

namespace LanvaNix.Services.RateApp
{
  public static class RateAppServiceUtil
  {
    /// <summary>
    /// Append a new criteria to your evaluate if a user should review your app
    /// </summary>
    /// <param name="service">RateAppService that was given from IApplicationServiceBuilder</param>
    /// <param name="builder">Set criteria to your criteria for your Rate Us feature.</param>
    public static void BuildAndAppendCriteria(this RateAppService service, CriteriaBuilder builder)
    {
      if (service == null || builder == null)
      {
        return;
      }

      var criteria = builder.Build();
      service.AddCriteria(criteria);
    }
  }
}
