// Stand-in for FFImageLoading.Work.TaskParameter (FFImageLoading): the description of one image load, built
// up by chained calls and started by Into.
using Foundation;
using UIKit;

namespace FFImageLoading.Work;

public class TaskParameter
{
    readonly IImageService service;
    readonly List<ITransformation> transformations = new();
    Action<ImageInformation, LoadingResult>? onSuccess;

    public TaskParameter(IImageService service, string path, ImageSourceType source)
    {
        this.service = service ?? throw new ArgumentNullException(nameof(service));
        Path = path;
        Source = source;
    }

    public string Path { get; }
    public ImageSourceType Source { get; }
    public string? LoadingPlaceholderPath { get; private set; }
    public ImageSourceType LoadingPlaceholderSource { get; private set; }
    public IReadOnlyList<ITransformation> Transformations => transformations;

    /// <summary>The image shown while the real one loads.</summary>
    public TaskParameter LoadingPlaceholder(string path, ImageSourceType source = ImageSourceType.Filepath)
    {
        LoadingPlaceholderPath = path;
        LoadingPlaceholderSource = source;
        return this;
    }

    public TaskParameter Success(Action<ImageInformation, LoadingResult> action)
    {
        onSuccess = action ?? throw new ArgumentNullException(nameof(action));
        return this;
    }

    public TaskParameter Transform(ITransformation transformation)
    {
        transformations.Add(transformation ?? throw new ArgumentNullException(nameof(transformation)));
        return this;
    }

    /// <summary>Loads the image into the view: the placeholder first (if one loads), then the image itself.</summary>
    public Task Into(UIImageView imageView, IImageService imageService)
    {
        ArgumentNullException.ThrowIfNull(imageView);
        var loader = imageService ?? service;
        return LoadAsync(imageView, loader);
    }

    async Task LoadAsync(UIImageView imageView, IImageService loader)
    {
        if (!string.IsNullOrEmpty(LoadingPlaceholderPath))
        {
            try
            {
                var (placeholder, _) = await loader.LoadBytesAsync(LoadingPlaceholderPath, LoadingPlaceholderSource).ConfigureAwait(false);
                imageView.Image = UIImage.LoadFromData(NSData.FromArray(placeholder));
            }
            catch (Exception)
            {
                // No placeholder then; the image itself still loads.
            }
        }

        try
        {
            var (data, result) = await loader.LoadBytesAsync(Path, Source).ConfigureAwait(false);
            imageView.Image = UIImage.LoadFromData(NSData.FromArray(data));
            onSuccess?.Invoke(new ImageInformation
            {
                Path = Path,
                Type = Source,
                FileSize = data.Length,
                TransformationsKey = string.Join(";", transformations.Select(t => t.Key))
            }, result);
        }
        catch (Exception)
        {
            // A failed load leaves the placeholder (or nothing) in the view.
        }
    }
}
