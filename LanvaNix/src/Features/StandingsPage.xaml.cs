/*
 * Code-behind for a standings page built around a DevExpress data grid. Its columns are added at
 * runtime and filled from each row's key/value standings data, and its layout rows and grid margin
 * change with whether ad bands are shown. The constructor registers the page as the view model's
 * view manager, so the view model can add columns and toggle ad bands. OnAppearing sets the first
 * layout from a remote config flag. The two update methods then change one band and keep the other
 * by reading the current rows and margin. UI changes are posted to the main thread.
 */
using CommunityToolkit.Mvvm.Messaging;
using DevExpress.Maui.DataGrid;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Model;
using LanvaNix._Common.Cells.Models;
using System.Linq;

namespace LanvaNix.Features;

public partial class StandingsPage : MauiContentPage<StandingsViewModel>, IStandingsViewManager
{
  public StandingsPage(StandingsViewModel viewModel) : base(viewModel)
  {
    InitializeComponent();

    // Registering here lets the view model drive column and layout changes through
    // IStandingsViewManager.
    ViewModel.ViewManager = this;
  }

  protected override void OnAppearing()
  {
    base.OnAppearing();

    var showAdsSection = RemoteConfig.Current.AppAdsEnabled;
    // The layout is applied again each time the page appears, so a changed remote flag shows up
    // when the user returns to the page.
    CheckAdsSection(showAdsSection);
  }

  protected virtual void Grid_CustomUnboundData(object sender, CustomUnboundDataEventArgs e)
  {
    MainThread.BeginInvokeOnMainThread(() =>
    {
      // A missing column, or a row that is not a StandingsViewItem, marks the view model as having
      // no standings and leaves the cell value unset.
      if (e?.Column == null || e.Item is not StandingsViewItem standingsItem)
      {
        ViewModel.HasStandings = false;
        return;
      }

      // Matches the column's FieldName to a data key ignoring case, so a "pts" column takes the
      // entry keyed "PTS". When no key matches, the default entry is used, and a null value is not
      // assigned.
      var standingsValue = standingsItem?.StandingsData?.FirstOrDefault(x => x.Key.EqualsIgnoreCase(e.Column?.FieldName)).Value;
      if (standingsValue != null)
      {
        e.Value = standingsValue;
      }
    });
  }

  protected virtual void DxDataGridView_OnCustomCellAppearance(object sender, CustomCellAppearanceEventArgs e)
  {
    MainThread.BeginInvokeOnMainThread(() =>
    {
      // Only the TeamName column gets the smaller 13 font size.
      if (e.Column.FieldName == "TeamName")
      {
        e.FontSize = 13;
      }
    });
  }

  public virtual void CheckAdsSection(bool showAdsSection)
  {
    // With ads there are three rows: a 135 top band, the star content row and a 115 bottom ad
    // band.
    var rowDefinitionWithAds = new RowDefinitionCollection
    (
      new RowDefinition(new GridLength(135)),
      new RowDefinition(new GridLength(1, GridUnitType.Star)),
      new RowDefinition(new GridLength(115))
    );

    var rowDefinitionWithoutAds = new RowDefinitionCollection
    (
      new RowDefinition(new GridLength(85)),
      new RowDefinition(new GridLength(1, GridUnitType.Star))
    );

    var headerRowDefinitionWithAds = new RowDefinitionCollection
    (
      new RowDefinition(new GridLength(1, GridUnitType.Star)),
      new RowDefinition(new GridLength(70)),
      new RowDefinition(new GridLength(0.5)),
      new RowDefinition(new GridLength(30)),
      new RowDefinition(new GridLength(0.5))
    );

    // Header row 1 is collapsed to 0 instead of being removed. This keeps all five rows, because
    // UpdateTopAdsSections writes RowDefinitions[1] directly.
    var headerRowDefinitionWithoutAds = new RowDefinitionCollection
    (
      new RowDefinition(new GridLength(1, GridUnitType.Star)),
      new RowDefinition(new GridLength(0)),
      new RowDefinition(new GridLength(0.5)),
      new RowDefinition(new GridLength(30)),
      new RowDefinition(new GridLength(0.5))
    );

    // The grid margin mirrors the fixed band heights so the grid sits between the bands: 135 top
    // and 115 bottom with ads, 85 top without.
    Thickness collectionViewMarginWithAds = new Thickness(0, 135, 0, 115);
    Thickness collectionViewMarginWithoutAds = new Thickness(0, 85, 0, 0);

    MainThread.BeginInvokeOnMainThread(() =>
    {
      GridContentView.RowDefinitions = showAdsSection ? rowDefinitionWithAds : rowDefinitionWithoutAds;
      HeaderContentView.RowDefinitions = showAdsSection ? headerRowDefinitionWithAds : headerRowDefinitionWithoutAds;
      DxDataGridView.Margin = showAdsSection ? collectionViewMarginWithAds : collectionViewMarginWithoutAds;
    });
  }

  public virtual void AddStandingColumn(string columnFieldName)
  {
    MainThread.InvokeOnMainThreadAsync(() =>
    {
      // A column is added only when the grid already has at least one. Its values come from
      // Grid_CustomUnboundData, matched by FieldName.
      if (DxDataGridView?.Columns?.Any() != true)
      {
        return;
      }

      DxDataGridView.Columns.Add(new TextColumn
      {
        FieldName = columnFieldName,
        UnboundType = DevExpress.Maui.Core.UnboundDataType.String,
        FontSize = 15,
        Padding = 0,
        HeaderTextDecorations = TextDecorations.Underline,
        Width = GridLength.Auto,
        MinWidth = 75,
        LineBreakMode = LineBreakMode.TailTruncation,
        HeaderCaptionLineBreakMode = LineBreakMode.TailTruncation,
        HorizontalContentAlignment = TextAlignment.Center,
        VerticalContentAlignment = TextAlignment.Center,
      });
    });
  }

  public virtual void UpdateTopAdsSections(bool showAdsSection)
  {
    // A three-row layout means the bottom ad band is present, and it is kept. For example, hiding
    // the top ads with the bottom band present gives rows 85, star, 115 and margin (0, 85, 0,
    // 115).
    var hasBottomAdSection = GridContentView.RowDefinitions.Count == 3;
    var topAdsSectionHeight = showAdsSection ? 135 : 85;
    var contentRowDefinitionArray = hasBottomAdSection
      ? new[]
      {
        new RowDefinition(new GridLength(topAdsSectionHeight)),
        new RowDefinition(new GridLength(1, GridUnitType.Star)),
        new RowDefinition(new GridLength(115)),
      }
      : new[]
      {
        new RowDefinition(new GridLength(topAdsSectionHeight)),
        new RowDefinition(new GridLength(1, GridUnitType.Star))
      };

    var contentRowDefinition = new RowDefinitionCollection(contentRowDefinitionArray);

    var collectionViewMargin = new Thickness(0, topAdsSectionHeight, 0, (hasBottomAdSection ? 115 : 0));

    MainThread.BeginInvokeOnMainThread(() =>
    {
      GridContentView.RowDefinitions = contentRowDefinition;
      // Only the header's ad row is replaced; this relies on the header already having the rows
      // set by CheckAdsSection.
      HeaderContentView.RowDefinitions[1] = new RowDefinition(new GridLength(showAdsSection ? 70 : 0));
      DxDataGridView.Margin = collectionViewMargin;
    });
  }

  public virtual void UpdateBottomAdsSection(bool showAdsSection)
  {
    // The existing top row and current top margin are reused, so the top band stays as last set.
    var topAdsSectionHeight = GridContentView.RowDefinitions[0];
    var topMargin = DxDataGridView.Margin.Top;

    var contentRowDefinitionArray = showAdsSection
      ? new[]
      {
        topAdsSectionHeight,
        new RowDefinition(new GridLength(1, GridUnitType.Star)),
        new RowDefinition(new GridLength(115)),
      }
      : new[]
      {
        topAdsSectionHeight,
        new RowDefinition(new GridLength(1, GridUnitType.Star))
      };

    var contentRowDefinition = new RowDefinitionCollection(contentRowDefinitionArray);

    // For example, a top margin of 135 with ads shown gives (0, 135, 0, 115).
    var collectionViewMargin = new Thickness(0, topMargin, 0, (showAdsSection ? 115 : 0));

    MainThread.BeginInvokeOnMainThread(() =>
    {
      GridContentView.RowDefinitions = contentRowDefinition;
      DxDataGridView.Margin = collectionViewMargin;
    });
  }
}
