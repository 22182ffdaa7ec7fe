# ExportPDF.py: exports the EAP map book, one page per map panel (the Data Driven Pages of the map document), to a PDF
# file, and each page to an image. Run by EAP.Mapping.MapPanelManager:
#   python ExportPDF.py "<map document>" "<output PDF>" "<output image path prefix>"
import os
import sys
import arcpy

mxdPath = sys.argv[1]
pdfPath = sys.argv[2]
imagePrefix = sys.argv[3]

mxd = arcpy.mapping.MapDocument(mxdPath)
ddp = mxd.dataDrivenPages
ddp.refresh()

if os.path.exists(pdfPath):
    os.remove(pdfPath)
ddp.exportToPDF(pdfPath, "ALL")

imageFolder = os.path.dirname(imagePrefix)
if not os.path.exists(imageFolder):
    os.makedirs(imageFolder)
for pageNum in range(1, ddp.pageCount + 1):
    ddp.currentPageID = pageNum
    arcpy.mapping.ExportToPNG(mxd, imagePrefix + str(pageNum) + ".png")

del mxd
arcpy.AddMessage("Map book exported: " + pdfPath)
