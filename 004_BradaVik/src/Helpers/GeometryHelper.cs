/*
 * Merges the shapes of many features into one geometry, with optional simplification. The
 * overloads form a chain: a feature class and a where clause become a query filter, then a cursor,
 * then a list of features, then a geometry bag, and finally a topological union. The output type
 * follows the first geometry: points give a multipoint, polylines a polyline and polygons a
 * polygon. The first feature's spatial reference is cloned onto the first bag member and then onto
 * the output. The cursor opened for a feature class is released only after it has been read to the
 * end.
 */
using System;
using System.Collections.Generic;

using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;

namespace BradaVik.Helpers
{
    public static class GeometryHelper
    {
        public static IGeometry CreateUnionGeometry(IFeatureClass featureClass)
        {
            return CreateUnionGeometry(featureClass, false);
        }

        public static IGeometry CreateUnionGeometry(IFeatureClass featureClass, bool simplify)
        {
            return CreateUnionGeometry(featureClass, "", simplify);
        }

        public static IGeometry CreateUnionGeometry(IFeatureClass featureClass, string whereClause)
        {
            return CreateUnionGeometry(featureClass, whereClause, false);
        }

        public static IGeometry CreateUnionGeometry(IFeatureClass featureClass, string whereClause, bool simplify)
        {
            IQueryFilter qf;
            // A null, empty or whitespace-only where clause gives a null filter, so Search returns
            // every row instead of none.
            if (whereClause == null || whereClause.Trim() == "")
                qf = null;
            else
            {
                qf = new QueryFilterClass();
                qf.WhereClause = whereClause;
            }
            return CreateUnionGeometry(featureClass, qf, simplify);
        }

        public static IGeometry CreateUnionGeometry(IFeatureClass featureClass, IQueryFilter queryFlt)
        {
            return CreateUnionGeometry(featureClass, queryFlt, false);
        }

        public static IGeometry CreateUnionGeometry(IFeatureClass featureClass, IQueryFilter queryFlt, bool simplify)
        {
            IGeometry geom = null;
            if (featureClass != null)
            {
                // A non-recycling cursor (false) returns a new feature object on each fetch, so
                // the features kept in the list stay distinct.
                IFeatureCursor fCur = featureClass.Search(queryFlt, false);
                geom = CreateUnionGeometry(fCur, simplify);
                // Release happens only after the cursor has been drained into the list. A null
                // feature class skips the search and returns null.
                MemoryHelper.ReleaseMemoryImmediately(fCur);
            }
            return geom;
        }

        public static IGeometry CreateUnionGeometry(IFeatureCursor fCur)
        {
            return CreateUnionGeometry(fCur, false);
        }

        public static IGeometry CreateUnionGeometry(IFeatureCursor fCur, bool simplify)
        {
            // Reads the cursor to its end. A cursor passed in directly is not released here; the
            // caller still owns it.
            IList<IFeature> features = new List<IFeature>();
            IFeature f = fCur.NextFeature();
            while (f != null)
            {
                features.Add(f);
                f = fCur.NextFeature();
            }
            return CreateUnionGeometry(features, simplify);
        }

        public static IGeometry CreateUnionGeometry(IList<IFeature> features)
        {
            return CreateUnionGeometry(features, false);
        }

        public static IGeometry CreateUnionGeometry(IList<IFeature> features, bool simplify)
        {
            IGeometry geomOut = null;
            if (features != null && features.Count > 0)
            {
                IGeometryCollection geomColl = new GeometryBagClass();
                ISpatialReference spatRefTemp = null;
                foreach (IFeature feat in features)
                {
                    // The spatial reference is taken only while the bag is still empty, so it
                    // comes from the first feature alone.
                    if (geomColl.GeometryCount == 0)
                        spatRefTemp = feat.Shape.SpatialReference;
                    object missing = System.Reflection.Missing.Value;
                    object missing2 = System.Reflection.Missing.Value;
                    // ShapeCopy keeps the bag from sharing the features' own shapes, and the two
                    // Missing values append each copy at the end.
                    geomColl.AddGeometry(feat.ShapeCopy, ref missing, ref missing2);
                }

                if (geomColl.GeometryCount > 0)
                {
                    if (spatRefTemp != null)
                    {
                        ESRI.ArcGIS.esriSystem.IClone pSpRefClone = (ESRI.ArcGIS.esriSystem.IClone)spatRefTemp;
                        // The clone goes onto the first bag member because the collection overload
                        // reads the output's spatial reference from that member.
                        geomColl.get_Geometry(0).SpatialReference = (ISpatialReference)pSpRefClone.Clone();
                    }
                    geomOut = CreateUnionGeometry(geomColl, simplify);
                }
            }
            return geomOut;
        }

        public static IGeometry CreateUnionGeometry(IGeometryCollection geomColl)
        {
            return CreateUnionGeometry(geomColl, false);
        }

        public static IGeometry CreateUnionGeometry(IGeometryCollection geomColl, bool simplify)
        {
            IGeometry geomOut = null;
            if (geomColl != null && geomColl.GeometryCount > 0)
            {
                // Only the first member picks the output type. For example, a bag of three
                // polygons gives a new PolygonClass, and all three are then unioned into it.
                switch (geomColl.get_Geometry(0).GeometryType)
                {
                    case esriGeometryType.esriGeometryPoint:
                        geomOut = new MultipointClass();
                        break;
                    case esriGeometryType.esriGeometryPolyline:
                        geomOut = new PolylineClass();
                        break;
                    case esriGeometryType.esriGeometryPolygon:
                        geomOut = new PolygonClass();
                        break;
                    default:
                        // Any other first type, such as a multipatch or an envelope, throws before
                        // the union is attempted.
                        throw new Exception("Unsupported geometry type.");
                }
                if (geomColl.get_Geometry(0).SpatialReference != null)
                {
                    ESRI.ArcGIS.esriSystem.IClone pSpRefClone = (ESRI.ArcGIS.esriSystem.IClone)geomColl.get_Geometry(0).SpatialReference;
                    geomOut.SpatialReference = (ISpatialReference)pSpRefClone.Clone();
                }
                ITopologicalOperator topoOper = (ITopologicalOperator)geomOut;
                // The bag is cast to IEnumGeometry so that ConstructUnion can walk its members.
                topoOper.ConstructUnion((ESRI.ArcGIS.Geometry.IEnumGeometry)geomColl);
                // Simplify runs only when the caller asks for it; otherwise the union result is
                // returned as built.
                if (simplify)
                    topoOper.Simplify();
            }
            return geomOut;
        }
    }
}
