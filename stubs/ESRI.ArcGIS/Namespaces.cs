// Stand-in for ArcObjects (ArcGIS Desktop 10.x): namespaces the add-in imports but takes no type from.
namespace ESRI.ArcGIS.Catalog
{
    /// <summary>Placeholder so that the namespace exists (ArcCatalog objects are not used by the add-in).</summary>
    public static class CatalogNamespace
    {
    }
}

namespace ESRI.ArcGIS.CatalogUI
{
    /// <summary>Placeholder so that the namespace exists (catalog dialogs are not used by the add-in).</summary>
    public static class CatalogUINamespace
    {
    }
}

namespace ESRI.ArcGIS.GeoDatabaseExtensions
{
    /// <summary>Placeholder so that the namespace exists (geodatabase extensions are not used by the add-in).</summary>
    public static class GeoDatabaseExtensionsNamespace
    {
    }
}
