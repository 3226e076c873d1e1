// Shows the active document's current layer and drawing, then makes the next layer current.
var doc = Application.ActiveDocument;
var layers = doc.LayerTable.RootLayer.ChildLayers;
var current = doc.LayerTable.CurrentLayer;
var next = layers[(layers.IndexOf(current) + 1) % layers.Count];
doc.LayerTable.CurrentLayer = next;
Console.WriteLine($"{current.Name} on {doc.CurrentDrawing.Name} -> {next.Name}");
