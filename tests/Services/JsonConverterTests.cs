/*
 * Checks how BaseApiContract's date fields read and write through System.Text.Json, and that the
 * dictionary extensions keep a fractional double.
 */
using Xunit;
using System.Text.Json;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Collections;
using LanvaNix.Services.Models;

namespace LanvaNix.Tests.Services;

public class JsonConverterTests
{
    [Fact]
    public void CustomDateTimeConverter_reads_a_date_and_turns_an_unparsable_one_into_null()
    {
        // updated_at holds text that is no date, which the test expects to become null rather than
        // throw.
        var contract = JsonSerializer.Deserialize<BaseApiContract>("{\"created_at\":\"2024-03-05T10:30:00Z\",\"updated_at\":\"soon\"}");

        // Converting to UTC makes the check hold whatever DateTimeKind the converter gives.
        Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0, DateTimeKind.Utc), contract.CreatedAt.Value.ToUniversalTime());
        Assert.Null(contract.UpdatedAt);
    }

    [Fact]
    public void CustomDateTimeConverter_refuses_a_number_and_writes_null_for_no_date()
    {
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<BaseApiContract>("{\"created_at\":1700000000}"));
        // A new contract still writes created_at, as an explicit null.
        Assert.Contains("\"created_at\":null", JsonSerializer.Serialize(new BaseApiContract()));
    }

    [Fact]
    public void A_fractional_number_is_kept_as_the_double_it_is()
    {
        var values = new Dictionary<string, double> { ["price"] = 19.99 }.ToJsonDictionary();

        Assert.Equal(19.99, values.TryGetDouble("price"));
    }
}
