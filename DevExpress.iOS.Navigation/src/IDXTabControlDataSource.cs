namespace DevExpress.iOS.Navigation {
    using global::System;
    using global::Foundation;
    using global::ObjCRuntime;


    /// <summary>
    /// Native protocol of the tab control's data source: the pages (DXPagerDataSource) and the tab
    /// headers (DXTabBarDataSource) of one set of items. It adds no members of its own.
    /// </summary>
    [Protocol(Name="DXTabControlDataSource", WrapperType=typeof(DXTabControlDataSourceWrapper))]
    public interface IDXTabControlDataSource : INativeObject, IDisposable, IDXPagerDataSource, IDXTabBarDataSource {
    }
}
