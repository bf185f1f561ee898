// Stands in for Rhino's RhinoCommon: the objects of a document and their layers.
using System;
using System.Collections;
using System.Collections.Generic;

using Rhino.Geometry;

namespace Rhino.DocObjects
{
    public class ObjectAttributes
    {
        public int LayerIndex { get; set; }
    }

    public class Layer
    {
        public string Name { get; set; }

        public int Index { get; internal set; }
    }

    /// <summary>
    /// An object of the document: its geometry (a Polyline, Line or Arc here) and attributes.
    /// </summary>
    public class RhinoObject
    {
        internal RhinoObject(object geometry, ObjectAttributes attributes)
        {
            Geometry = geometry;
            Attributes = attributes;
        }

        public object Geometry { get; }

        public ObjectAttributes Attributes { get; }
    }
}

namespace Rhino.DocObjects.Tables
{
    /// <summary>
    /// The objects of a document, in the order they were added.
    /// </summary>
    public class ObjectTable : IEnumerable<RhinoObject>
    {
        readonly List<RhinoObject> m_objects = new List<RhinoObject>();

        public Guid AddPolyline(IEnumerable<Point3d> points, ObjectAttributes attributes)
        {
            return Add(new Polyline(points), attributes);
        }

        public Guid AddLine(Line line, ObjectAttributes attributes)
        {
            return Add(line, attributes);
        }

        public Guid AddArc(Arc arc, ObjectAttributes attributes)
        {
            return Add(arc, attributes);
        }

        Guid Add(object geometry, ObjectAttributes attributes)
        {
            m_objects.Add(new RhinoObject(geometry, attributes));
            return Guid.NewGuid();
        }

        public IEnumerator<RhinoObject> GetEnumerator()
        {
            return m_objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The layers of a document; a layer's index is its place in the table.
    /// </summary>
    public class LayerTable
    {
        readonly List<Layer> m_layers = new List<Layer>();

        public Layer this[int index] => m_layers[index];

        /// <summary>
        /// The layer of this name, in any letter case, or null.
        /// </summary>
        public Layer FindName(string layerName)
        {
            return m_layers.Find(l => string.Equals(l.Name, layerName, StringComparison.OrdinalIgnoreCase));
        }

        public int Add(Layer layer)
        {
            layer.Index = m_layers.Count;
            m_layers.Add(layer);
            return layer.Index;
        }
    }
}
