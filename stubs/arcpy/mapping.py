# Stand-in for arcpy.mapping (ArcGIS Desktop 10.x): MapDocument with its Data Driven Pages, ExportToPNG. Plain: a map
# document is an EAP Mapping template (003_EAPMapping/MapFiles/*.mxd, XML naming the page size, title, its layers and
# the index layer of the Data Driven Pages); a page of the map book shows the title, the page name, the layers' shapes
# within the panel, its extent and a locator of all panels. exportToPDF writes a small real PDF, ExportToPNG a real
# (blank) PNG.
import os
import re
import struct
import zlib
import xml.etree.ElementTree as ET


class MapDocument(object):
    def __init__(self, mxd):
        if not os.path.isfile(mxd):
            raise AssertionError("Invalid MXD filename: " + mxd)
        self.filePath = os.path.abspath(mxd)
        root = ET.parse(mxd).getroot()
        self.title = root.get("title", "")
        self.pageSize = (float(root.get("pageWidth", "8.5")), float(root.get("pageHeight", "11")))
        folder = os.path.dirname(self.filePath)
        index = root.find("DataDrivenPages")
        self.layers = [os.path.join(folder, l.get("source")) for l in root.findall("Layer")
                       if index is None or l.get("source") != index.get("indexLayer")]
        self.dataDrivenPages = DataDrivenPages(self, root.find("DataDrivenPages"))


class DataDrivenPages(object):
    def __init__(self, mxd, element):
        self._mxd = mxd
        self._element = element
        self._pages = []
        self.currentPageID = 1
        self.refresh()

    def refresh(self):
        # the index layer's rows: (page name, ring of (x, y)) in PageNumber order
        self._pages = []
        if self._element is None:
            return
        source = os.path.join(os.path.dirname(self._mxd.filePath), self._element.get("indexLayer"))
        table_file = os.path.splitext(source)[0] + ".xml"
        if not os.path.exists(table_file):
            return
        name_field = self._element.get("nameField", "PageName")
        rows = ET.parse(table_file).getroot().findall("row")
        rows.sort(key=lambda r: int(r.get("PageNumber", r.get("FID", "0"))))
        for r in rows:
            numbers = [float(v) for v in re.findall(r"-?\d+(?:\.\d*)?(?:[eE][-+]?\d+)?", r.get("Shape", ""))]
            self._pages.append((r.get(name_field, ""), list(zip(numbers[0::2], numbers[1::2]))))

    @property
    def pageCount(self):
        return len(self._pages)

    def exportToPDF(self, out_pdf, page_range_type="ALL", page_range_string="", multiple_files="PDF_SINGLE_FILE",
                    resolution=300, image_quality="BEST", colorspace="RGB"):
        if self._element is None or not self._pages:
            raise RuntimeError("Data Driven Pages: the index layer has no pages: " + self._mxd.filePath)
        pages = range(1, self.pageCount + 1)
        if page_range_type == "CURRENT":
            pages = [self.currentPageID]
        width, height = self._mxd.pageSize[0] * 72, self._mxd.pageSize[1] * 72
        _write_pdf(out_pdf, width, height, [self._page_content(p, width, height) for p in pages])

    def _page_content(self, page_id, width, height):
        name, ring = self._pages[page_id - 1]
        xs, ys = [p[0] for p in ring], [p[1] for p in ring]
        margin = 36
        ops = ["BT /F1 16 Tf %g %g Td (%s) Tj ET" % (margin, height - margin - 16, _pdf_text(self._mxd.title)),
               "BT /F1 12 Tf %g %g Td (Map panel %s - page %d of %d) Tj ET" % (margin, height - margin - 36, _pdf_text(name), page_id, self.pageCount),
               "%g %g %g %g re S" % (margin, margin + 100, width - 2 * margin, height - 2 * margin - 150),
               "BT /F1 9 Tf %g %g Td (Extent: %.0f %.0f - %.0f %.0f) Tj ET" % (margin, margin + 44, min(xs), min(ys), max(xs), max(ys))]
        # locator: every panel of the index, this one filled
        all_x = [p[0] for _, r in self._pages for p in r]
        all_y = [p[1] for _, r in self._pages for p in r]
        size = 90.0 / max(max(all_x) - min(all_x), max(all_y) - min(all_y), 1e-9)
        for i, (_, r) in enumerate(self._pages):
            x = width - margin - 100 + (min(p[0] for p in r) - min(all_x)) * size
            y = margin + (min(p[1] for p in r) - min(all_y)) * size
            w = (max(p[0] for p in r) - min(p[0] for p in r)) * size
            h = (max(p[1] for p in r) - min(p[1] for p in r)) * size
            ops.append("%g %g %g %g re %s" % (x, y, w, h, "B" if i == page_id - 1 else "S"))
        # the layers within the panel, in the map frame
        fx, fy, fw, fh = margin, margin + 100, width - 2 * margin, height - 2 * margin - 150
        scale = min(fw / max(max(xs) - min(xs), 1e-9), fh / max(max(ys) - min(ys), 1e-9))
        ox = fx + (fw - (max(xs) - min(xs)) * scale) / 2 - min(xs) * scale
        oy = fy + (fh - (max(ys) - min(ys)) * scale) / 2 - min(ys) * scale
        ops.append("q %g %g %g %g re W n 0.55 0.75 1 rg 0 0 0.6 RG" % (fx, fy, fw, fh))
        for source in self._mxd.layers:
            for kind, parts in _shapes(source):
                path = ["%.2f %.2f %s" % (ox + x * scale, oy + y * scale, "m" if i == 0 else "l") for part in parts for i, (x, y) in enumerate(part)]
                if kind == "POINT":
                    ops.extend("%.2f %.2f 5 5 re B" % (ox + x * scale - 2.5, oy + y * scale - 2.5) for part in parts for x, y in part)
                else:
                    ops.append(" ".join(path) + (" h B*" if kind == "POLYGON" else " S"))
        ops.append("Q")
        return "\n".join(["0.5 g"] + ops)


def _shapes(source):
    # (POINT / LINESTRING / POLYGON, [[(x, y), ...], ...]) for each shape of a feature class of the ArcObjects stand-in
    table_file = os.path.splitext(source)[0] + ".xml"
    if not os.path.exists(table_file):
        return []
    root = ET.parse(table_file).getroot()
    shape_field = [f.get("name") for f in root.findall("field") if f.get("type") == "Geometry"]
    shapes = []
    for row in root.findall("row"):
        wkt = row.get(shape_field[0], "") if shape_field else ""
        kind = "POLYGON" if "POLYGON" in wkt else "LINESTRING" if "LINESTRING" in wkt else "POINT"
        parts = []
        for coords in re.findall(r"\(([^()]+)\)", wkt):
            numbers = [c.split() for c in coords.split(",")]
            parts.append([(float(c[0]), float(c[1])) for c in numbers if len(c) >= 2])
        shapes.append((kind, parts))
    return shapes


def ExportToPNG(map_document, out_png, data_frame="PAGE_LAYOUT", df_export_width=640, df_export_height=480, resolution=96, **kwargs):
    width = int(map_document.pageSize[0] * 20)
    height = int(map_document.pageSize[1] * 20)
    raw = b"".join(b"\x00" + b"\xff" * (width * 3) for _ in range(height))

    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xffffffff)

    with open(out_png, "wb") as f:
        f.write(b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
                + chunk(b"IDAT", zlib.compress(raw)) + chunk(b"IEND", b""))


def _pdf_text(text):
    return text.replace("\\", "\\\\").replace("(", "\\(").replace(")", "\\)").encode("latin-1", "replace").decode("latin-1")


def _write_pdf(path, width, height, contents):
    """A minimal PDF 1.4: catalog, page tree, Helvetica, one page and one content stream per page, the xref table."""
    n = len(contents)
    objects = ["<< /Type /Catalog /Pages 2 0 R >>",
               "<< /Type /Pages /Kids [%s] /Count %d >>" % (" ".join("%d 0 R" % (4 + 2 * i) for i in range(n)), n),
               "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"]
    for i, content in enumerate(contents):
        objects.append("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 %g %g] /Resources << /Font << /F1 3 0 R >> >> /Contents %d 0 R >>" % (width, height, 5 + 2 * i))
        objects.append("<< /Length %d >>\nstream\n%s\nendstream" % (len(content.encode("latin-1")), content))
    out = b"%PDF-1.4\n"
    offsets = []
    for i, obj in enumerate(objects):
        offsets.append(len(out))
        out += ("%d 0 obj\n%s\nendobj\n" % (i + 1, obj)).encode("latin-1")
    xref = len(out)
    out += ("xref\n0 %d\n0000000000 65535 f \n" % (len(objects) + 1)).encode("latin-1")
    out += "".join("%010d 00000 n \n" % o for o in offsets).encode("latin-1")
    out += ("trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(objects) + 1, xref)).encode("latin-1")
    with open(path, "wb") as f:
        f.write(out)
