/*
 * Builds five forecasts for the days after the given start date, each with a random Celsius
 * temperature and summary, returned as an already-completed task.
 */
namespace LanvaNix.Data;

public class WeatherForecast
{
    public DateTime Date { get; set; }

    public int TemperatureC { get; set; }

    /// <summary>
    /// Dividing by 0.5556 approximates multiplying by 9/5, and the cast truncates: 20°C gives
    /// 35.997, which becomes 35, so the result is 67 rather than 68.
    /// </summary>
    public int TemperatureF => 32 + (int)(TemperatureC / 0.5556);

    public string? Summary { get; set; }
}

public class WeatherForecastService
{
    static readonly string[] Summaries = new[]
    {
        "Freezing", "Bracing", "Chilly", "Cool", "Mild", "Warm", "Balmy", "Hot", "Sweltering", "Scorching"
    };

    public Task<WeatherForecast[]> GetForecastAsync(DateTime startDate)
    {
        // Dates run from startDate plus one day to plus five, and temperatures fall between -20
        // and 54 because the upper bound is exclusive.
        return Task.FromResult(Enumerable.Range(1, 5).Select(index => new WeatherForecast
        {
            Date = startDate.AddDays(index),
            TemperatureC = Random.Shared.Next(-20, 55),
            Summary = Summaries[Random.Shared.Next(Summaries.Length)]
        }).ToArray());
    }
}
