// A plain stand-in for TinMan's RoboViz drawing client (see README): the RoboViz renderer is not
// rebuilt here, so the shapes only keep what the agent sets and nothing is drawn or sent.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace TinMan.RoboViz
{
    public sealed class RoboVizRemote
    {
        public RoboVizRemote(IAgent agent)
        {
        }

        public void Add(ShapeSet shapeSet)
        {
        }
    }

    public sealed class ShapeSet : IEnumerable<Shape>
    {
        private readonly List<Shape> shapes = new List<Shape>();

        /// <summary>
        /// The name is dropped in this stub, whereas TinMan's ShapeSet keeps it so that RoboViz
        /// groups the set's shapes under that name.
        /// </summary>
        public ShapeSet(string name)
        {
        }

        public void Add(Shape shape)
        {
            shapes.Add(shape);
        }

        public IEnumerator<Shape> GetEnumerator() { return shapes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public abstract class Shape
    {
        public bool IsVisible { get; set; }
        public Color Color { get; set; }
    }

    public sealed class Dot : Shape
    {
        public Vector3 Position { get; set; }
        public double PixelSize { get; set; }
    }

    public sealed class Line : Shape
    {
        public Vector3 End1 { get; set; }
        public Vector3 End2 { get; set; }
        public double PixelThickness { get; set; }
    }

    public sealed class Circle : Shape
    {
        public double CenterX { get; set; }
        public double CenterY { get; set; }
        public double RadiusMetres { get; set; }
        public double PixelThickness { get; set; }
    }

    public sealed class Polygon : Shape
    {
    }

    public sealed class FieldAnnotation : Shape
    {
        public string Text { get; set; }
        public Vector3 Position { get; set; }
    }
}
