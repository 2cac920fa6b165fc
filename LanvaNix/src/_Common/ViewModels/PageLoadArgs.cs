/*
 * Holds the flags and options for one page load attempt; NeedsDataLoad is true when either flag is
 * set, for example on a forced reload of a page that has already loaded.
 */
using System;

namespace LanvaNix._Common.ViewModels;

public class PageLoadArgs<TDataLoadOptions> where TDataLoadOptions : Enum
{
    public bool FirstPageLoad { get; }

    public bool ForceDataLoad { get; }

    public bool NeedsDataLoad => FirstPageLoad || ForceDataLoad;

    public TDataLoadOptions DataLoadOptions { get; }

    public PageLoadArgs(bool firstPageLoad = false, bool forceDataLoad = false, TDataLoadOptions dataLoadOptions = default)
    {
        FirstPageLoad = firstPageLoad;
        ForceDataLoad = forceDataLoad;
        DataLoadOptions = dataLoadOptions;
    }
}
