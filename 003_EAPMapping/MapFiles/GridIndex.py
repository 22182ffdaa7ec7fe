# GridIndex.py: creates the grid index of the EAP map panels (one polygon per map page) that Panels.lyr shows and the
# map book's Data Driven Pages page through. Run by EAP.Mapping.MapPanelManager:
#   python GridIndex.py "<output shapefile>" <panel length> "<origin x> <origin y>" <rows> <columns>
import sys
import arcpy

outputFeatureClass = sys.argv[1]
panelLength = sys.argv[2]
originCoordinate = sys.argv[3]
numberRows = sys.argv[4]
numberColumns = sys.argv[5]

arcpy.env.overwriteOutput = True
arcpy.GridIndexFeatures_cartography(outputFeatureClass, "", "", "", "",
                                    panelLength + " Feet", panelLength + " Feet",
                                    originCoordinate, numberRows, numberColumns)
arcpy.AddMessage("Map panels created: " + outputFeatureClass)
