using SolviTro.Models.BannerAPI;

namespace SolviTro.Models
{
    /// <summary>
    /// Model class to handle Server Data model
    /// </summary>
    class ServerDataModel
    {
        /// <summary>
        /// Null until banner data has been parsed and assigned.
        /// </summary>
        internal BannerAPIModel BannerData { get; set; }
    }
}
