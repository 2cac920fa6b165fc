/*
 * Turns a small subset of HTML into a MAUI FormattedString of styled spans. Entities are decoded
 * and block tags become newlines and bullets first. A regex then walks the remaining b, u and a
 * tags, collecting plain text in a shared StringBuilder that AppendSpan flushes into a span
 * whenever the bold or underline state is about to change. Anchors are emitted separately by
 * AppendLinkSpan as underlined spans whose shared tap command opens the href in the browser. Any
 * other tag stays in the text as literal characters.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Input;

namespace LORRELIX.SolviTroSDK.Helpers
{
    public static partial class FormatHtmlString
    {
        public static FormattedString CreateFormattedStringFromHtmlString(this string descriptionText, string fontSize, string textColor, string linkTextColor)
        {
            FormattedString formattedString = new();
            // Null or empty input yields an empty FormattedString with no spans.
            if (string.IsNullOrEmpty(descriptionText))
                return formattedString;

            // Decode HTML entities and replace `<br />` with line breaks
            string processedHtml = System.Net.WebUtility.HtmlDecode(descriptionText)
                .Replace("<br />", "\n")
                .Replace("<br>", "\n")
                .Replace("<br/>", "\n")
                .Replace("<p>", "\n")
                .Replace("</p>", "")
                .Replace("<ul>", "\n")
                .Replace("</ul>", "\n")
                .Replace("</li>", "") 
                .Replace("<li>", "• "); 

            var spanBuilder = new StringBuilder();
            // Each stack saves the state in force before an opening tag, so nested tags restore
            // correctly: in <b><b>x</b>y</b> the text y stays bold.
            var boldStack = new Stack<bool>();
            var underlineStack = new Stack<bool>();

            bool isBold = false;
            bool isUnderline = false;
            int lastIndex = 0;

            // Group 1 holds an anchor's href, group 2 an opening b or u, and group 3 a closing b
            // or u; a stray </a> matches with all groups empty and is dropped.
            foreach (Match match in HtmlTagRegex().Matches(processedHtml))
            {
                if (match.Index > lastIndex)
                {
                    // Text before this tag is only buffered here, so it can still take the style
                    // that applies before the tag changes it.
                    spanBuilder.Append(processedHtml, lastIndex, match.Index - lastIndex);
                }

                string href = match.Groups[1].Value;
                bool isOpeningTag = string.IsNullOrEmpty(match.Groups[3].Value);
                string tagName = isOpeningTag ? match.Groups[2].Value.ToLower() : match.Groups[3].Value.ToLower();

                if (!string.IsNullOrEmpty(href))
                {
                    // Pending text is flushed in the current style so it stays ahead of the link;
                    // bold and underline state don't apply to the link itself.
                    AppendSpan(spanBuilder, formattedString, fontSize, textColor, isBold, isUnderline);

                    lastIndex = match.Index + match.Length;
                    // The link text is taken verbatim up to the next </a>, so tags inside it
                    // appear literally; with no closing tag the loop stops and everything after
                    // the opening tag is emitted below as plain text.
                    var closingIndex = processedHtml.IndexOf("</a>", lastIndex, StringComparison.OrdinalIgnoreCase);

                    if (closingIndex == -1)
                        break;

                    AppendLinkSpan(processedHtml[lastIndex..closingIndex], formattedString, fontSize, linkTextColor, href);
                    // Skips the four characters of </a>.
                    lastIndex = closingIndex + 4; 
                    continue;
                }

                switch (tagName)
                {
                    case "b":
                        // Flushing before the state changes keeps the old style on the preceding
                        // text; a closing tag with an empty stack leaves the state unchanged.
                        AppendSpan(spanBuilder, formattedString, fontSize, textColor, isBold, isUnderline);
                        if (isOpeningTag)
                        {
                            boldStack.Push(isBold);
                            isBold = true;
                        }
                        else if (boldStack.Count > 0)
                        {
                            isBold = boldStack.Pop();
                        }
                        break;
                    case "u":
                        AppendSpan(spanBuilder, formattedString, fontSize, textColor, isBold, isUnderline);
                        if (isOpeningTag)
                        {
                            underlineStack.Push(isUnderline);
                            isUnderline = true;
                        }
                        else if (underlineStack.Count > 0)
                        {
                            isUnderline = underlineStack.Pop();
                        }
                        break;
                }

                lastIndex = match.Index + match.Length;
            }

            // Example: "Hi <b>there</b>" emits the plain span "Hi " at <b> and the bold span
            // "there" at </b>; lastIndex then equals the length, so nothing more is added.
            if (lastIndex < processedHtml.Length)
            {
                spanBuilder.Append(processedHtml[lastIndex..]);
                AppendSpan(spanBuilder, formattedString, fontSize, textColor, isBold, isUnderline);
            }
            
            return formattedString;
        }

        /// <summary>
        /// Turns the buffered text into one span and clears the buffer; an empty buffer adds
        /// nothing. Font size is parsed with the invariant culture, so "14.5" reads the same under
        /// any device locale.
        /// </summary>
        private static void AppendSpan(StringBuilder spanBuilder, FormattedString formattedString, string fontSize, string textColor, bool isBold = false, bool isUnderline = false)
        {
            if (spanBuilder.Length <= 0)
                return;
            
            var span = new Span
            {
                Text = spanBuilder.ToString(),
                FontSize = Convert.ToDouble(fontSize, CultureInfo.InvariantCulture),
                TextColor = Color.FromArgb(textColor),
                FontAttributes = isBold ? FontAttributes.Bold : FontAttributes.None,
                TextDecorations = isUnderline ? TextDecorations.Underline : TextDecorations.None
            };

            formattedString.Spans.Add(span);
            spanBuilder.Clear();
        }

        private static void AppendLinkSpan(string linkText, FormattedString formattedString, string fontSize, string linkTextColor, string url)
        {
            // Empty link text, as in <a href="x"></a>, produces no span.
            if (string.IsNullOrEmpty(linkText))
                return;

            var span = new Span
            {
                Text = linkText,
                FontSize = Convert.ToDouble(fontSize, CultureInfo.InvariantCulture),
                TextColor = Color.FromArgb(linkTextColor),
                TextDecorations = TextDecorations.Underline
            };

            // The href travels as the command parameter, so all links share one static command.
            span.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = LinkTapGesture,
                CommandParameter = url
            });

            formattedString.Spans.Add(span);
        }

        private static readonly ICommand LinkTapGesture = new Command<string>(async url =>
        {
            if (!string.IsNullOrEmpty(url) && !Uri.TryCreate(url, UriKind.Absolute, out _))
                url = "https://" + url;

            if (url != null)
                await Browser.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
        });
        
        [GeneratedRegex("<a\\s+href=\"([^\"]+)\"[^>]*>|</a>|<(b|u)>|</(b|u)>", RegexOptions.IgnoreCase, "en-US")]
        private static partial Regex HtmlTagRegex();
    }
}
