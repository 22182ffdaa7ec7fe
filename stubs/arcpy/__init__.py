# Stand-in for arcpy, the Python module of ArcGIS Desktop 10.x, for the EAP Mapping scripts GridIndex.py and
# ExportPDF.py (003_EAPMapping/MapFiles): only what they call. A plain stand-in: a feature class it writes is a table file
# of the ArcObjects stand-in (stubs/ESRI.ArcGIS, FORMAT.md: <folder>/<name>.xml, shapes as WKT), so the add-in reads it;
# map documents (.mxd) are the plain XML templates of 003_EAPMapping/MapFiles; see mapping.py.
import os
import xml.etree.ElementTree as ET

from arcpy import mapping


class ExecuteError(Exception):
    pass


class _Env(object):
    overwriteOutput = False
    workspace = None


env = _Env()


def AddMessage(message):
    print(message)


def Exists(dataset):
    return os.path.exists(_table_file(dataset))


def _table_file(dataset):
    folder, name = os.path.split(dataset)
    return os.path.join(folder, os.path.splitext(name)[0] + ".xml")


def _number(text):
    # "6310 Feet" -> 6310.0: the stand-in takes lengths in map units
    return float(str(text).split()[0])


def GridIndexFeatures_cartography(out_feature_class, in_features="", intersect_feature="", use_page_unit="", scale="",
                                  polygon_width="", polygon_height="", origin_coord="", number_rows="",
                                  number_columns="", starting_page_number=1, label_from_origin="NO_LABELFROMORIGIN"):
    """Writes number_rows x number_columns polygons of polygon_width x polygon_height from origin_coord ("x y", the lower
    left corner) with the fields PageName ("A1": row letter from the top, column number) and PageNumber (row by row)."""
    out_file = _table_file(out_feature_class)
    if os.path.exists(out_file) and not env.overwriteOutput:
        raise ExecuteError("ERROR 000258: Output " + out_feature_class + " already exists")
    if not os.path.isdir(os.path.dirname(out_file) or "."):
        raise ExecuteError("ERROR 000732: Output location does not exist: " + os.path.dirname(out_file))
    width, height = _number(polygon_width), _number(polygon_height)
    x0, y0 = [float(v) for v in origin_coord.split()]
    rows, cols = int(number_rows), int(number_columns)
    table = ET.Element("table", name=os.path.splitext(os.path.basename(out_file))[0], shapeType="Polygon")
    ET.SubElement(table, "spatialReference")
    ET.SubElement(table, "field", name="FID", type="OID")
    ET.SubElement(table, "field", name="Shape", type="Geometry")
    ET.SubElement(table, "field", name="PageName", type="String", length="50")
    ET.SubElement(table, "field", name="PageNumber", type="Integer")
    page = int(starting_page_number)
    for r in range(rows):
        row_from_bottom = r if label_from_origin == "LABELFROMORIGIN" else rows - 1 - r
        for c in range(cols):
            left, bottom = x0 + c * width, y0 + row_from_bottom * height
            ring = [(left, bottom), (left, bottom + height), (left + width, bottom + height), (left + width, bottom), (left, bottom)]
            wkt = "POLYGON ((" + ", ".join("%r %r" % p for p in ring) + "))"
            label = (chr(ord("A") + r) if r < 26 else "R%d" % (r + 1)) + str(c + 1)
            ET.SubElement(table, "row", FID=str(page - int(starting_page_number) + 1), Shape=wkt, PageName=label, PageNumber=str(page))
            page += 1
    ET.ElementTree(table).write(out_file, encoding="utf-8", xml_declaration=True)
    AddMessage("Grid index: %d x %d panels of %g x %g written to %s" % (rows, cols, width, height, out_feature_class))
