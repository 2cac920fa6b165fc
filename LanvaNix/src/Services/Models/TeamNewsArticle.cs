/*
 * Shapes that System.Text.Json maps a team news article response onto, including the nested page
 * structure: an article holds a ContentNode, which holds LayoutContainers, each holding
 * LayoutColumns whose page elements stay untyped. Every JsonPropertyName attribute fixes the
 * snake_case JSON name for reading and writing, overriding any naming policy. Most value fields
 * are nullable, so a JSON null or a missing key leaves null rather than 0, false or
 * DateTime.MinValue, letting callers tell an absent value from a real one.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using LanvaNix.Services.Models;

namespace LanvaNix.Services.Models
{
    /// <summary>
    /// Top-level article record; its scalar fields mirror the response one to one, and the nested
    /// objects below carry the page tree and tags.
    /// </summary>
    public class TeamNewsArticle
    {
        [JsonPropertyName("id")]
        public int? Id { get; set; }

        [JsonPropertyName("title")]
        public string Title { get; set; }

        [JsonPropertyName("teaser")]
        public string Teaser { get; set; }

        [JsonPropertyName("author")]
        public string Author { get; set; }

        /// <summary>
        /// With the built-in converter, System.Text.Json reads DateTime only from ISO 8601 strings,
        /// so another date format here makes deserialization throw a JsonException instead of
        /// leaving null.
        /// </summary>
        [JsonPropertyName("news_date")]
        public DateTime? NewsDate { get; set; }

        [JsonPropertyName("updated_on")]
        public DateTime? UpdatedOn { get; set; }

        [JsonPropertyName("created_on")]
        public DateTime? CreatedOn { get; set; }

        [JsonPropertyName("image_id")]
        public int? ImageId { get; set; }

        [JsonPropertyName("content_node_id")]
        public int? ContentNodeId { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        [JsonPropertyName("preview_text")]
        public string PreviewText { get; set; }

        [JsonPropertyName("show_image_with_article")]
        public bool? ShowImageWithArticle { get; set; }

        [JsonPropertyName("show_image_in_aggregator")]
        public bool? ShowImageInAggregator { get; set; }

        [JsonPropertyName("show_preview_text_with_article")]
        public bool? ShowPreviewTextWithArticle { get; set; }

        [JsonPropertyName("show_preview_text_in_aggregator")]
        public bool? ShowPreviewTextInAggregator { get; set; }

        [JsonPropertyName("article_type")]
        public string ArticleType { get; set; }

        /// <summary>
        /// Typed as object, so any non-null JSON value arriving here is stored as a JsonElement;
        /// callers must check its ValueKind before reading it.
        /// </summary>
        [JsonPropertyName("news_expiration_date")]
        public object NewsExpirationDate { get; set; }

        [JsonPropertyName("owner_site_id")]
        public int? OwnerSiteId { get; set; }

        [JsonPropertyName("override_default_head_code")]
        public object OverrideDefaultHeadCode { get; set; }

        [JsonPropertyName("custom_head_code")]
        public object CustomHeadCode { get; set; }

        /// <summary>
        /// Root of the article's page layout tree; null when the response omits it.
        /// </summary>
        [JsonPropertyName("content_node")]
        public ContentNode ContentNode { get; set; }

        [JsonPropertyName("comment_element")]
        public CommentElement CommentElement { get; set; }

        [JsonPropertyName("url_string")]
        public string UrlString { get; set; }

        [JsonPropertyName("thumbnails")]
        public Thumbnails Thumbnails { get; set; }

        [JsonPropertyName("sanitized_content")]
        public string SanitizedContent { get; set; }

        /// <summary>
        /// Tags the article is filed under; null, not an empty list, when the key is absent.
        /// </summary>
        [JsonPropertyName("page_node_tags")]
        public IList<PageNodeTag> PageNodeTags { get; set; }
    }

    /// <summary>
    /// One column of a LayoutContainer; PageElements is a list of object, so each element arrives
    /// as a JsonElement for the caller to interpret.
    /// </summary>
    public class LayoutColumn
    {
        [JsonPropertyName("id")]
        public int? Id { get; set; }

        [JsonPropertyName("layout_container_id")]
        public int? LayoutContainerId { get; set; }

        [JsonPropertyName("position")]
        public int? Position { get; set; }

        [JsonPropertyName("page_elements")]
        public IList<object> PageElements { get; set; }
    }

    /// <summary>
    /// Container of columns within a ContentNode, and unlike its siblings here it derives from
    /// BaseApiContract. CustomCssClass, MirrorTargetId and Name are object-typed, so they come back
    /// as JsonElement values when present.
    /// </summary>
    public class LayoutContainer : BaseApiContract
    {
        [JsonPropertyName("id")]
        public int? Id { get; set; }

        [JsonPropertyName("content_node_id")]
        public int? ContentNodeId { get; set; }

        [JsonPropertyName("layout_type")]
        public string LayoutType { get; set; }

        [JsonPropertyName("locked")]
        public bool? Locked { get; set; }

        [JsonPropertyName("position")]
        public int? Position { get; set; }

        [JsonPropertyName("custom_css_class")]
        public object CustomCssClass { get; set; }

        [JsonPropertyName("mirror_target_id")]
        public object MirrorTargetId { get; set; }

        [JsonPropertyName("name")]
        public object Name { get; set; }

        [JsonPropertyName("layout_columns")]
        public IList<LayoutColumn> LayoutColumns { get; set; }
    }

    /// <summary>
    /// Page node behind an article; its LayoutContainers list is the entry point for walking
    /// containers, then columns, then page elements.
    /// </summary>
    public class ContentNode
    {
        [JsonPropertyName("id")]
        public int? Id { get; set; }

        [JsonPropertyName("updated_on")]
        public DateTime? UpdatedOn { get; set; }

        [JsonPropertyName("created_on")]
        public DateTime? CreatedOn { get; set; }

        [JsonPropertyName("resource_type")]
        public string ResourceType { get; set; }

        [JsonPropertyName("layout_containers")]
        public IList<LayoutContainer> LayoutContainers { get; set; }
    }

    /// <summary>
    /// Page-tree entry that tags an article; its object-typed fields deserialize to JsonElement
    /// when non-null, while the bool? and int? fields stay null when absent.
    /// </summary>
    public class PageNodeTag
    {
        [JsonPropertyName("id")]
        public int? Id { get; set; }

        [JsonPropertyName("site_id")]
        public int? SiteId { get; set; }

        [JsonPropertyName("content_node_id")]
        public int? ContentNodeId { get; set; }

        [JsonPropertyName("lft")]
        public int? Lft { get; set; }

        [JsonPropertyName("rgt")]
        public int? Rgt { get; set; }

        [JsonPropertyName("parent_id")]
        public int? ParentId { get; set; }

        [JsonPropertyName("button_title")]
        public string ButtonTitle { get; set; }

        [JsonPropertyName("page_title")]
        public string PageTitle { get; set; }

        [JsonPropertyName("display_status")]
        public string DisplayStatus { get; set; }

        [JsonPropertyName("updated_on")]
        public DateTime? UpdatedOn { get; set; }

        [JsonPropertyName("created_on")]
        public DateTime? CreatedOn { get; set; }

        [JsonPropertyName("in_trash")]
        public bool? InTrash { get; set; }

        [JsonPropertyName("css_id")]
        public object CssId { get; set; }

        [JsonPropertyName("node_type")]
        public string NodeType { get; set; }

        [JsonPropertyName("node_id")]
        public int? NodeId { get; set; }

        [JsonPropertyName("has_events")]
        public bool? HasEvents { get; set; }

        [JsonPropertyName("has_news")]
        public bool? HasNews { get; set; }

        [JsonPropertyName("extended_button_title")]
        public string ExtendedButtonTitle { get; set; }

        [JsonPropertyName("header_code")]
        public object HeaderCode { get; set; }

        [JsonPropertyName("image_id")]
        public object ImageId { get; set; }

        [JsonPropertyName("cascade_header_code")]
        public object CascadeHeaderCode { get; set; }

        [JsonPropertyName("layout_template")]
        public string LayoutTemplate { get; set; }

        [JsonPropertyName("page_element_lock_for_edit_access")]
        public object PageElementLockForEditAccess { get; set; }

        [JsonPropertyName("uses_sport_header")]
        public bool? UsesSportHeader { get; set; }

        /// <summary>
        /// Nullable, so a missing or null value stays null rather than 0, and a consumer must
        /// choose its own fallback.
        /// </summary>
        [JsonPropertyName("cache_timeout")]
        public int? CacheTimeout { get; set; }

        [JsonPropertyName("ads_doubleclick_zone_id")]
        public object AdsDoubleclickZoneId { get; set; }

        [JsonPropertyName("friendly_name")]
        public object FriendlyName { get; set; }

        [JsonPropertyName("deleted_tree_id")]
        public object DeletedTreeId { get; set; }
    }
}
