using ESRI.ArcGIS.Geometry;

namespace EAP.Mapping
{
    /// <summary>
    /// A structure of the project's S_Structures_Pt shapefile (road overtopping) as EAP Mapping labels it.
    /// </summary>
    public class StructurePointEntity
    {
        public IPoint structure_point;
        public string struc_name;
        public double flood_time;
        public double depth_flood;
        public double inun_duration;
        public string time_unit;
    }
}
