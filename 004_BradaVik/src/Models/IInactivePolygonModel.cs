/*
 * Contract for an inactive-area polygon layer: naming and placing it, importing features,
 * preparing graphics, and computing inactive widths from untyped ArrayLists of cross sections.
 */
using System.Collections;
using ESRI.ArcGIS.Geodatabase;

namespace BradaVik.Models
{
    public interface IInactivePolygonModel
    {
        string LayerName { get; }
        string RelativeLayerPath { get; }
        void AddLayer(string groupName);
        void Import(IFeatureClass sourceFC);
        void InitializeGraphicsLayer();
        void CalculateInactiveAreaWidths(ArrayList xsColl);
        ArrayList CalculateAccumulatedInactiveAreas(CrossSectionModel xs);
    }
}
