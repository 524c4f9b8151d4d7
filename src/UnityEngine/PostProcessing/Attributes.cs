using System;

namespace UnityEngine.PostProcessing
{
    /// <Summary>
    ///  Custom class to support property drawers
    /// </Summary>
    public sealed class GetSetAttribute : PropertyAttribute
    {
        /// <Summary>
        ///  Name of this property (a bit audacious to call it "name" hey?)
        /// </Summary>
        public readonly string name;

        /// <Summary>
        ///  Force the given value to be constantly set during runtime (in the editor only)
        /// </Summary>
        public bool dirty;

        /// <summary>
        ///  Attribute to make a field be get and set properly.
        /// </summary>
        public GetSetAttribute(string name)
        {
            // Stored as given; the constructor doesn't check for null or empty.
            this.name = name;
        }
    }

    /// <Summary>
    ///  Custom class to support property drawers
    /// </Summary>
    public sealed class MinAttribute : PropertyAttribute
    {
        /// <Summary>
        ///  The minimum value for a numeric field
        /// </Summary>
        public readonly float min;

        /// <summary>
        ///  Attribute used to make a float, int, or range slider never go below min
        /// </summary>
        public MinAttribute(float min)
        {
            // The attribute only records the bound and clamps nothing itself.
            this.min = min;
        }
    }

    /// <Summary>
    ///  Custom class to support property drawers
    /// </Summary>
    public sealed class TrackballAttribute : PropertyAttribute
    {
        /// <summary>
        /// Method name read by the property drawer; it's never checked that such a method exists.
        /// </summary>
        public readonly string method;

        public TrackballAttribute(string method)
        {
            this.method = method;
        }
    }

    /// <Summary>
    ///  Custom class to support property drawers
    /// </Summary>
    public sealed class TrackballGroupAttribute : PropertyAttribute
    {
        /// <summary>
        /// Carries no data, so only its presence on a field matters.
        /// </summary>
        public TrackballGroupAttribute() { }
    }
}
