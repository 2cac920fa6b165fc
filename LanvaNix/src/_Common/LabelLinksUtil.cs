/*
 * Splits a chat message into plain-text and link-like pieces, then turns them into a formatted
 * string. ExtractSubstringsAndLinks scans the message with the shared compiled regex and returns
 * SpanLabels in message order, whose values join back into the original text. BuildFormattedString
 * maps each of those pieces to a Span or a HyperlinkSpan.
 */
using System.Text.RegularExpressions;
using LanvaNix.Features.Chat.Models;
using LanvaNix._Common.Components;

namespace LanvaNix._Common;

public static class LabelLinksUtil
{
    private static readonly Regex regex;

    static LabelLinksUtil()
    {
        var regexPattern = @"((http|https|ftp|ftps)\://)?[a-zA-Z0-9\-\.]+\.[a-zA-Z]{2,3}(:[a-zA-Z0-9]*)?/?([a-zA-Z0-9\-\._\?\,\'/\\\+&%\$#\=~])*";
        regex = new Regex(regexPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
    }

    public static List<SpanLabel> ExtractSubstringsAndLinks(string chatMessage)
    {
        var substrings = new List<SpanLabel>();
        // A null message throws from Regex.Matches; an empty one yields an empty list.
        var matches = regex.Matches(chatMessage);

        int lastIndex = 0;
        foreach (Match match in matches)
        {
            if (match.Index > lastIndex)
            {
                substrings.Add(new SpanLabel { Value = chatMessage.Substring(lastIndex, match.Index - lastIndex) });
            }

            var isUrl = Uri.TryCreate(EnsureUrlScheme(match.Value), UriKind.RelativeOrAbsolute, out _);
            substrings.Add(new SpanLabel { Value = match.Value, IsUrl = isUrl });
            lastIndex = match.Index + match.Length;
        }

        if (lastIndex < chatMessage.Length)
        {
            substrings.Add(new SpanLabel { Value = chatMessage.Substring(lastIndex, chatMessage.Length - lastIndex) });
        }

        return substrings;
    }

    public static string EnsureUrlScheme(string url)
    {
        var schemes = new[] { "http://", "https://", "ftp://", "ftps://" };
        if (!schemes.Any(scheme => url.StartsWith(scheme, StringComparison.OrdinalIgnoreCase)))
        {
            url = "http://" + url;
        }
        return url;
    }

    public static FormattedString BuildFormattedString(List<SpanLabel> spans, bool enableHyperlinks)
    {
        var formattedString = new FormattedString();

        if (spans?.Count > 0)
        {
            foreach (var substring in spans)
            {
                Span currentSpan;
                if (substring.IsUrl)
                {
                    currentSpan = new HyperlinkSpan { EnableHyperlink = enableHyperlinks, Text = substring.Value, Url = substring.Value };
                }
                else
                {
                    currentSpan = new Span { Text = substring.Value };
                }
                formattedString.Spans.Add(currentSpan);
            }
        }

        return formattedString;
    }
}
