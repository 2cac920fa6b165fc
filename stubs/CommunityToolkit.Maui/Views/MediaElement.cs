// Stand-in for CommunityToolkit.Maui.Views.MediaElement (CommunityToolkit.Maui.MediaElement): there is no
// media engine here, so it keeps its source and playback state and raises StateChanged as playback is
// started, paused and stopped; it never loads metadata.
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.MediaElement;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

public class MediaElement : View
{
    public static readonly BindableProperty SourceProperty =
        BindableProperty.Create(nameof(Source), typeof(MediaSource), typeof(MediaElement), null,
            propertyChanging: (b, o, n) => ((MediaElement)b).OnSourceChanging());

    public static readonly BindableProperty ShouldShowPlaybackControlsProperty =
        BindableProperty.Create(nameof(ShouldShowPlaybackControls), typeof(bool), typeof(MediaElement), true);

    public static readonly BindableProperty ShouldKeepScreenOnProperty =
        BindableProperty.Create(nameof(ShouldKeepScreenOn), typeof(bool), typeof(MediaElement), false);

    public static readonly BindableProperty LoopProperty =
        BindableProperty.Create(nameof(Loop), typeof(bool), typeof(MediaElement), false);

    public static readonly BindableProperty PositionProperty =
        BindableProperty.Create(nameof(Position), typeof(TimeSpan), typeof(MediaElement), TimeSpan.Zero);

    public static readonly BindableProperty CurrentStateProperty =
        BindableProperty.Create(nameof(CurrentState), typeof(MediaElementState), typeof(MediaElement), MediaElementState.None,
            propertyChanged: (b, o, n) => ((MediaElement)b).StateChanged?.Invoke(b, new MediaStateChangedEventArgs((MediaElementState)o, (MediaElementState)n)));

    [System.ComponentModel.TypeConverter(typeof(MediaSourceConverter))]
    public MediaSource? Source
    {
        get => (MediaSource?)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public bool ShouldShowPlaybackControls
    {
        get => (bool)GetValue(ShouldShowPlaybackControlsProperty);
        set => SetValue(ShouldShowPlaybackControlsProperty, value);
    }

    public bool ShouldKeepScreenOn
    {
        get => (bool)GetValue(ShouldKeepScreenOnProperty);
        set => SetValue(ShouldKeepScreenOnProperty, value);
    }

    public bool Loop
    {
        get => (bool)GetValue(LoopProperty);
        set => SetValue(LoopProperty, value);
    }

    /// <summary>
    /// Nothing in this stub moves Position forward: only Stop and a source change set it, and only
    /// to zero. The toolkit's element reports the platform player's position as media plays.
    /// </summary>
    public TimeSpan Position
    {
        get => (TimeSpan)GetValue(PositionProperty);
        private set => SetValue(PositionProperty, value);
    }

    public MediaElementState CurrentState
    {
        get => (MediaElementState)GetValue(CurrentStateProperty);
        private set => SetValue(CurrentStateProperty, value);
    }

    public event EventHandler<MediaStateChangedEventArgs>? StateChanged;
    public event EventHandler<MediaSeekRequestedEventArgs>? SeekRequested;
    public event EventHandler? MetadataLoaded;

    /// <summary>
    /// With a source set, Play goes straight to Playing. It skips the Opening and Buffering states
    /// and the failures that the toolkit's platform player can report.
    /// </summary>
    public void Play()
    {
        if (Source is not null)
            CurrentState = MediaElementState.Playing;
    }

    public void Pause()
    {
        if (CurrentState == MediaElementState.Playing)
            CurrentState = MediaElementState.Paused;
    }

    public void Stop()
    {
        Position = TimeSpan.Zero;
        if (CurrentState is MediaElementState.Playing or MediaElementState.Paused)
            CurrentState = MediaElementState.Stopped;
    }

    void OnSourceChanging()
    {
        // A new source starts from the beginning.
        Position = TimeSpan.Zero;
        CurrentState = MediaElementState.None;
    }
}
